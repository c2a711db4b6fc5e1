/*
 * Registers the text of the flight tutorial and training prompts in the localization table that
 * this partial class keeps in Dictionary, pairing each LocalizationKey with a LocalizedString.
 * Each LocalizedString here gets nine translations by position, in the order English, Korean,
 * Russian, French, German, Spanish, Chinese, Japanese, Turkish, so the slot an argument sits in
 * decides which language it belongs to. Most prompts come in parallel variants that differ only in
 * the control they name: keyboard and mouse, joystick or gamepad sticks and bumpers, device tilt,
 * and touch gestures or on-screen buttons. InitializeTutorial only adds entries, so it has to run
 * before any of these keys is looked up, and running it a second time would repeat the same Add
 * calls.
 */
using System.Collections.Generic;

#pragma warning disable 169


namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Adds the tutorial entries one key at a time, with no lookups or branching, so its only
        /// result is the filled Dictionary. The calls are grouped by topic (altitude, strafing,
        /// forward and back, turning, pickups, missile evasion, health, free flight, gestures,
        /// calibration, camera), but no entry depends on another, so entries can be reordered or
        /// appended. A new entry needs a matching LocalizationKey member and all nine strings in
        /// the same slot order as the rest. With a generic Dictionary, Add throws on a key that is
        /// already present, so each key may be added only once to this table.
        /// </summary>
        private static void InitializeTutorial()
        {
            // Keyboard-scheme altitude prompts name the mouse wheel rather than a key, and
            // scrolling forward climbs. If that binding changes, all nine strings have to be
            // rewritten together so that every slot still describes the same control.
            Dictionary.Add(LocalizationKey.TutorialKeyboardAltitudeUp, new LocalizedString(
                "To move up, scroll the mouse wheel forward.",
                "위로 올라가려면 마우스 휠을 앞쪽으로 스크롤 하세요.",
                "Для движения вверх вращайте колесико мышки от себя.",
                "Pour monter tournez la roulette de la souris vers l'extérieur.",
                "Um sich nach oben zu bewegen, scrollen Sie das Mausrad nach vorne.",
                "Para moverte hacia arriba, gira la rueda del ratón hacia adelante.","滚动鼠标滚轮向前以向上. ", "上昇にはマウスホイールを前に回します.","Yukarıya gitmek için farenin tekerini yukarı yuvarlayınız"
            ));
            // Counterpart of the climb prompt above: scrolling the wheel backward descends. The
            // two entries use the same sentence shape in each language, which makes it easy to
            // check that the slots line up when one of them is edited.
            Dictionary.Add(LocalizationKey.TutorialKeyboardAltitudeDown, new LocalizedString(
                "To move down, scroll the mouse wheel backwards.",
                "아래로 내려가려면 마우스 휠을 뒤로 스크롤 하세요.",
                "Для движения вниз вращайте колесико мышки к себе.",
                "Pour descendre, tournez la roulette de la souris vers vous.",
                "Um sich nach unten zu bewegen, scrollen Sie das Mausrad nach unten",
                "Para moverte hacia abajo, gira la rueda del ratón hacia atrás.","滚动鼠标滚轮向后以向下. ", "下降にはマウスホイールを後ろに回します.","Aşağıya gitmek için farenin tekerini aşağı yuvarlayınız"
            ));
            // Strafe prompts name the A key. The Russian and French strings wrap the key in
            // straight quotes, which must be written as \" inside a C# string literal, while the
            // typographic quotes “ ” used in the other languages need no escaping.
            Dictionary.Add(LocalizationKey.TutorialKeyboardStrafeLeft, new LocalizedString(
                "To move to the left, press “A”.",
                "왼쪽으로 움직이려면“A”를 누르세요.",
                "Для движения влево нажмите кнопку \"A\"",
                "Pour se déplacer à gauche appuyez le bouton \"A\"",
                "Um sich nach links zu bewegen, drücken Sie die Taste “A”",
                "Para moverte a la izquierda, pulsa “A”.","点击 “A” 按钮向左飞行. ", "左旋回は「A」キーを押します","Sola gitmek için \"A\" tuşuna basın"
            ));
            // Right strafe uses D, mirroring the A prompt above. As there, any straight double
            // quote inside a translation has to stay escaped, or the literal ends early and the
            // file no longer compiles.
            Dictionary.Add(LocalizationKey.TutorialKeyboardStrafeRight, new LocalizedString(
                "To move to the right, press “D”.",
                "오른쪽으로 움직이려면“D”를 누르세요.",
                "Для движения вправо нажмите кнопку \"D\"",
                "Pour se déplacer à droite appuyez le bouton \"D\"",
                "Um sich nach rechts zu bewegen, drücken Sie die Taste “D”",
                " Para moverte a la derecha, pulsa “D”","点击 “D” 按钮向右飞行. ", "右旋回には「D」キーを押します","Sağa gitmek için \"D\" tuşuna basın"
            ));
            // The Joystick keys are the generic wording for a joystick, while the RightStick keys
            // that follow name a specific gamepad stick. Both sets exist for each altitude and
            // strafe direction, so the wording for one scheme can change without touching the
            // other.
            Dictionary.Add(LocalizationKey.TutorialJoystickAltitudeUp, new LocalizedString(
                "Ascend using joystick.",
                "조이스틱을 이용하여 상승해보세요.",
                "Наберите высоту с помощью джойстика.",
                "Prenez de l'altitude à l'aide du joystick.",
                "Benutzen Sie den Joystick um Flughöhe zu gewinnen.",
                "Toma altura usando el joystick.","用操纵杆以上升. ", "ジョイスティックで高度を上げてください","Joistik ile irtifa kazanın"
            ));
            // Gamepad variant of the climb prompt: altitude is given to the right stick. It sits
            // beside the Joystick version and uses the same nine-slot layout.
            Dictionary.Add(LocalizationKey.TutorialRightStickAltitudeUp, new LocalizedString(
                "Ascend using the right stick.",
                "오른쪽 스틱을 사용하여 상승.",
                "Наберите высоту с помощью правого стика.",
                "Prenez de l'altitude à l'aide du stick droit.",
                "Benutzen Sie den rechten Stick um Flughöhe zu gewinnen.",
                "Toma altura usando el stick derecho.","上升使用右搖桿。","右スティックを使って登る。","Sağ çubuğu kullanarak Ascend."
            ));
            // Generic joystick descent prompt; its gamepad counterpart follows in the next entry
            // with the right stick named explicitly.
            Dictionary.Add(LocalizationKey.TutorialJoystickAltitudeDown, new LocalizedString(
                "Go down using joystick.",
                "조이스틱을 이용하여 하강해보세요.",
                "Опуститесь вниз с помощью джойстика.",
                "Descendez à l'aide du joystick.",
                "Benutzen Sie den Joystick um an Flughöhe zu verlieren.",
                "Muévete hacia abajo usando el joystick.","用操纵杆以坐下. ", "ジョイスティックで高度を下げてください","Joistik ile aşağıya doğru inin"
            ));
            // Right-stick descent prompt, the pair of TutorialRightStickAltitudeUp. The Korean
            // line has extra indentation in the source only; whitespace outside the quotes has no
            // effect on the stored text.
            Dictionary.Add(LocalizationKey.TutorialRightStickAltitudeDown, new LocalizedString(
                "Go down using the right stick.",
                  "오른쪽 스틱을 사용하여 아래로 이동합니다.",
                "Опуститесь вниз с помощью правого стика.",
                "Aller en bas en utilisant le stick droit.",
                "Nach unten mit dem rechten Stick.",
                "Muévete hacia abajo usando el stick derecho.","下降使用右摇杆。","右スティックを使用して下る。","Sağ çubuğu kullanarak aşağı gidin."
            ));
            // Generic joystick prompt for strafing left. Horizontal sliding has Joystick and
            // RightStick forms for both directions, four keys in all.
            Dictionary.Add(LocalizationKey.TutorialJoystickStrafeLeft, new LocalizedString(
                "Move to the left using joystick.",
                "조이스틱을 이용하여 왼쪽으로 이동해보세요.",
                "Двигайтесь влево с помощью джойстика.",
                "Déplacez-vous à gauche à l'aide du joystick.",
                "Benutzen Sie den Joystick um sich nach links zu bewegen.",
                "Muévete a la izquierda usando el joystick. ","用操纵杆以向左动作. ", "ジョイスティックで左へ旋回してください","Joistik ile sola gidin"
            ));
            // Gamepad strafe-left prompt. In these texts the right stick handles both altitude and
            // strafing, which is why this entry and the right-stick altitude entries name the same
            // stick.
            Dictionary.Add(LocalizationKey.TutorialRightStickStrafeLeft, new LocalizedString(
                "Move to the left using the right stick.",
                "오른쪽 스틱을 사용하여 왼쪽으로 이동합니다.",
                "Двигайтесь влево с помощью правого стика.",
                "Déplacer vers la gauche en utilisant le stick droit.",
                "Bewegen Sie auf der linken Seite mit dem rechten Stick.",
                "Mover a la izquierda utilizando el stick derecho.","使用右摇杆向左移动。","右スティックを使用して左に移動します。","Sağ çubuğu kullanarak sola hareket ettirin."
            ));
            // Generic joystick strafe-right prompt, mirroring the joystick strafe-left entry two
            // entries above.
            Dictionary.Add(LocalizationKey.TutorialJoystickStrafeRight, new LocalizedString(
                "Move to the right using joystick.",
                "조이스틱을 이용하여 오른쪽으로 이동해보세요.",
                "Двигайтесь вправо с помощью джойстика.",
                "Déplacez-vous à droite à l'aide du joystick.",
                "Benutzen Sie den Joystick um sich nach rechts zu bewegen.",
                "Muévete a la derecha usando el joystick.","用操纵杆以向右动作. ", "ジョイスティックで右へ旋回してください","Joistik ile sağa gidin"
            ));
            // Gamepad strafe-right prompt, completing the set of four right-stick movement keys:
            // up, down, left and right.
            Dictionary.Add(LocalizationKey.TutorialRightStickStrafeRight, new LocalizedString(
                "Move to the right using right stick.",
                "오른쪽 스틱을 사용하여 오른쪽으로 이동합니다.",
                "Двигайтесь вправо с помощью правого стика.",
                "Déplacer vers la droite en utilisant le bâton droit.",
                "Verschieben nach rechts mit rechts-Stick.",
                "Mover hacia la derecha con stick derecho.","使用右搖桿向右移動。","右スティックを使用して右に移動します。","Sağ çubuğu kullanarak sağa doğru hareket ettirin."
            ));
            // Forward flight on the tilt scheme. The Accelerometr keys describe tilting the whole
            // device, so their text refers to the device itself rather than to a control; tilting
            // it forward flies forward.
            Dictionary.Add(LocalizationKey.TutorialAccelerometrForward, new LocalizedString(
                "To fly forward, tilt your device forward.",
                "앞으로 비행하려면 장치를 앞으로 기울이세요.",
                "Наклоните устройство от себя, чтобы лететь вперед.",
                "Pour avancer penchez votre appareil en avant.",
                "Um vorwärts zu fliegen, sollen Sie Ihr Gerät nach vorne kippen.",
                "Inclina tu dispositivo hacia adelante para volar hacia adelante.","把你的移动装置倾斜向前以往前飞行. ", "装置を前方へ傾けるとと前方へ飛行します.","İleri gitmek için cihazınızı öne eğilin"
            ));
            // Gamepad forward prompt: forward and backward flight use the left stick, the opposite
            // stick from altitude and strafing.
            Dictionary.Add(LocalizationKey.TutorialLeftStickForward, new LocalizedString(
                "To fly forward, use left stick.",
                "앞으로 비행, 왼쪽 스틱을 사용합니다.",
                "Летите вперед с помощью левого стика.",
                "Pour voler vers l'avant, utilisez stick gauche.",
                "Um vorwärts zu fliegen, nutzen linken Stick.",
                "Para volar hacia delante, utilice palo izquierdo.","往前飞，用左摇杆。","楽しみに飛ぶために、左スティックを使用しています。","Ileriye uçmak için, sol sopa kullanın."
            ));
            // Tilt-scheme backward prompt: tilting the device back toward the player flies
            // backward, mirroring the forward entry.
            Dictionary.Add(LocalizationKey.TutorialAccelerometrBackward, new LocalizedString(
                "To fly backwards, tilt your device backwards.",
                "뒤로 비행하려면 장치를 뒤로 기울이세요.",
                "Наклоните устройство к себе, чтобы лететь назад.",
                "Pour avancer penchez votre appareil vers vous.",
                "Um rückwärts zu fliegen, sollen Sie Ihr Gerät nach hinten kippen.",
                "Inclina tu dispositivo hacia atrás para volar hacia atrás.","把你的移动装置倾斜向后以往后飞行. ", "装置を手前へ傾けると後方へ飛行します.","Geri gitmek için cihazınızı geriye eğilin"
            ));
            // Gamepad backward prompt, the pair of TutorialLeftStickForward; both tell the player
            // to use the left stick, and the direction comes from the sentence rather than from a
            // named axis.
            Dictionary.Add(LocalizationKey.TutorialLeftStickBackward, new LocalizedString(
                "To fly backwards, use left stick.",
                "거꾸로 비행, 왼쪽 스틱을 사용합니다.",
                "Летите назад с помощью левого стика.",
                "Pour voler à reculons, utilisez stick gauche.",
                "Um rückwärts zu fliegen, nutzen linken Stick.",
                "Para volar hacia atrás, utilice palo izquierdo.","向后飞行，用左摇杆。","後方飛ぶために、左スティックを使用しています。","Geriye doğru uçmak için, sol sopa kullanın."
            ));
            // Keyboard forward prompt naming the W key. It and the S prompt below are the keyboard
            // counterparts of the tilt and left-stick prompts for forward and backward flight.
            Dictionary.Add(LocalizationKey.TutorialKeyboardForward, new LocalizedString(
                "To fly forward, use “W” key.",
                "앞으로 비행하려면 “W”키를 사용하세요.",
                "Используйте клавишу \"W\", чтобы лететь вперед.",
                "Pour avancer appuyez sur la touche \"W\".",
                "Um vorwärts zu fliegen, drücken Sie die Taste “W”.",
                "Usa la tecla “W” para volar hacia adelante. ","点击 “W” 按钮以往前飞行", "「W」キーで前方へ飛行します","İleri gitmek için \"W\" tuşunu kullanın"
            ));
            // Keyboard backward prompt with the S key. The French string starts with a space
            // inside the quotes, and unlike whitespace outside the literal, a space inside it
            // becomes part of the displayed text.
            Dictionary.Add(LocalizationKey.TutorialKeyboardBackward, new LocalizedString(
                "To fly backwards, use “S” key.",
                "뒤로 비행하려면 “S”키를 사용하세요.",
                "Используйте клавишу \"S\", чтобы лететь назад.",
                " Pour reculer appuyez sur la touche \"S\".",
                "Um rückwärts zu fliegen, drücken Sie die Taste “S”.",
                "Usa la tecla “S” para volar hacia atrás. ","点击 “S” 按钮以往后飞行", "「S」キーで後方へ飛行します","Geri gitmek için \"S\" tuşunu kullanın"
            ));
            // Tilt-scheme turn-left prompt. Turning has its own keys, separate from the strafe
            // keys above, and on this scheme it is done by turning the device.
            Dictionary.Add(LocalizationKey.TutorialAccelerometrLeft, new LocalizedString(
                "Tilt your device to the left.",
                "장치를 왼쪽으로 기울이세요.",
                "Поверните устройство влево.",
                "Penchez votre appareil à gauche.",
                "Drehen Sie das Gerät nach links.",
                "Gira tu dispositivo a la izquierda.","把你的移动装置往左拐. ", "装置を左へ向けてください","Cihazınızı sola çevirin"
            ));
            // Gamepad turn-left prompt: turning is on the left stick, together with forward and
            // backward flight.
            Dictionary.Add(LocalizationKey.TutorialLeftStickLeft, new LocalizedString(
                "Turn to the left using the left stick.",
                "왼쪽 스틱을 사용하여 왼쪽으로 돌립니다.",
                "Поворачивайте влево при помощи левого стика.",
                "Tournez à gauche à l'aide du stick analogique gauche.",
                "Drehen nach links mit dem linken Stick.",
                "Gire a la izquierda con el stick izquierdo.","使用左摇杆向左转。","左スティックを使用して、左に回します。","Sol sopa kullanarak sola çevirin."
            ));
            // Tilt-scheme turn-right prompt, mirroring TutorialAccelerometrLeft.
            Dictionary.Add(LocalizationKey.TutorialAccelerometrRight, new LocalizedString(
                "Tilt your device to the right.",
                "장치를 오른쪽으로 기울이세요.",
                "Поверните устройство вправо.",
                "Penchez votre appareil à droite.",
                "Drehen Sie das Endgerät nach rechts.",
                "Gira tu dispositivo a la derecha.","把你的移动装置往右拐. ", "装置を右へ向けてください","Cihazınızı sağa çevirin"
            ));
            // Gamepad turn-right prompt. Despite RightStick in the key, the text in all nine
            // languages refers to the left stick, matching TutorialLeftStickLeft, and lookups must
            // use the key name exactly as it stands.
            Dictionary.Add(LocalizationKey.TutorialRightStickRight, new LocalizedString(
                "Turn to the right using the left stick.",
                  "왼쪽 스틱을 사용하여 오른쪽으로 돌립니다.",
                "Поворачивайте вправо при помощи левого стика.",
                "Tourner à droite à l'aide du stick analogique gauche.",
                "Biegen Sie rechts mit dem linken Stick.",
                "Gire a la derecha con el stick izquierdo.","使用左摇杆向右转。","左スティックを使用して右に回します。","Sol sopa kullanarak sağa çevirin."
            ));
            // Keyboard-scheme turn left is done with the mouse, so this text talks about the mouse
            // while the keyboard strafe prompts name A and D.
            Dictionary.Add(LocalizationKey.TutorialKeyboardLeft, new LocalizedString(
                "Use the mouse to move to the left.",
                "마우스를 사용하여 왼쪽으로 이동하세요.",
                "Используйте мышку для движения влево",
                "Utilisez la souris pour vous déplacer à gauche.",
                "Benutzen Sie die Maus um sich nach links zu bewegen.",
                "Usa el ratón para moverte a la izquierda. ","用鼠标以向左动作. ", "左へ動くにはマウスを使ってください","Sola gitmek için fareyi kullanın"
            ));
            // Keyboard-scheme turn right, again with the mouse, mirroring the left entry. The
            // spaces at the start of several of these strings sit inside the quotes, so they carry
            // into what is shown.
            Dictionary.Add(LocalizationKey.TutorialKeyboardRight, new LocalizedString(
                " Use the mouse to move to the right.",
                " 마우스를 사용하여 오른쪽으로 이동하세요.",
                "Используйте мышку для движения вправо",
                " Utilisez la souris pour vous déplacer à droite.",
                "Benutzen Sie die Maus um sich nach rechts zu bewegen.",
                " Usa el ratón para moverte a la derecha. ","用鼠标以向右动作", "右へ動くにはマウスを使ってください","Sağa gitmek için fareyi kullanın"
            ));
            // Learning keys cover pickups rather than controls, and this file gives them no
            // per-scheme variants. This one asks the player to collect chain gun ammunition.
            Dictionary.Add(LocalizationKey.LearningBullets, new LocalizedString(
                "Collect chain gun bullet pack.",
                "체인건의 총알 팩을 픽업하세요.",
                "Подберите патроны для пулемета.",
                "Prenez les munitions pour une mitrailleuse.",
                "Sammeln Sie die Munitionskiste auf.",
                "Recoge el paquete de balas.","选择机枪子弹. ", "機銃を装填せよ","Makineli tüfek için fişekleri alın"
            ));
            // Missile pickup prompt; the English names both unguided and self-guided missiles in
            // one pack, and each translation mentions the same two kinds.
            Dictionary.Add(LocalizationKey.LearningMissiles, new LocalizedString(
                "Collect missile pack with unguided and self-guided missiles.",
                "비유도 미사일 팩과 자기 유도 미사일을 픽업하세요.",
                "Подберите комплект ракет, содержащий неуправляемые и самонаводящиеся ракеты.",
                "Prenez les missiles passives et autoguidés.",
                "Sammeln Sie die Munitionskiste mit den gelenkten und ungelenkten Raketen auf.",
                "Recoge el juego de misiles com misiles no guiados y autoguiados.","选择包括自控火箭与导弹的弹药包. ", "非誘導・ホーミングミサイルユニットを装填せよ","Güdümlü ve güdümsüz füze takımlarını alın"
            ));
            // Touch-scheme explanation of the missile warning. The \r\n escape splits the text
            // into two lines, the warning and then how to fire heat traps. Where a translation has
            // no \r\n, as in the French and Japanese, that language shows it as a single
            // paragraph.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket2, new LocalizedString(
                " When a self-guided missile is launched at you, you will see a warning indicator and hear the alarm. \r\nUse heat traps for protection, they can be launched by clicking on the indicator.",
                " 자기 유도 미사일이 당신에게 발사되면, 경고 표시를 보게 되고, 알람을 듣게 됩니다.\r\n열을 차단하는 도구로 보호하세요. 표시를 클릭하면 발사됩니다.",
                "Когда в Вас выпущена самонаводящаяся ракета, Вы увидите предупреждающий индикатор и услышите сигнал сирены.\r\nДля защиты используйте тепловые ловушки, запускаемые нажатием на индикатор.",
                "Quand un missile autoguidé est envoyé sur vous, vous verrez s'allumer un indicateur et entendrez une sirène. Pour vous protéger, utilisez les pièges thermiques qui se lancent en appuyant sur l'indicateur.",
                "Sobald eine gelenkte Rakete auf Sie abgefeuert wurde, erscheint auf dem Bildschirm eine Warnmeldung und ein Wanrton ertönt.\r\nBenutzen Sie Störkörper zur Verteidigung. Die Störkörper können Sie über den Abwurfknopf auslösen.",
                "Cuando está lanzado a ti un misil autoguiado, se ve un indicador de alerta y se oye la alarma.\r\nPara protegerte, usa las trampas de calor que se activan con el clic en el indicador.","当一个自导导弹是在您启动，您会看到一个警告指示器，并听到报警。 \r\n使用热量陷阱保护，他们可以通过单击指示器启动. ", "ホーミングミサイルが発射された時は,アラームインジケータが表示され,アラームサイレンが鳴ります. 防衛にはインジケータをクリックして熱トラップを使用します","Güdümlü füze size doğru uçtuğu zaman alarm sinyalini duyarsınız\r\nSavunmak için indikatöre basıp ateş topları atınız"
            ));
            // Gamepad version of the same explanation: heat traps fire from a press of the left
            // stick or the Y button instead of the on-screen indicator. Single quotes around Y
            // need no escaping inside a double-quoted C# string.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket2Joystick, new LocalizedString(
                "When a self guided missile is released, you will see a warning light and hear an alarm. \r\nUse heat traps for protection. They are launched by pressing the center or the left stick or 'Y'.",
                "자기 유도 미사일이 해제 될 때 경고등을보고 경보를들을 수 있습니다. \r\n보호를 위해 열 트랩을 사용합니다. 그들은 중앙 또는 왼쪽 스틱 또는 'Y'를 눌러 시작합니다.",
                "Когда в Вас выпущена самонаводящаяся ракета, Вы увидите предупреждающий индикатор и услышите сигнал сирены.\r\nДля защиты используйте тепловые ловушки, запускаемые нажатием на центр левого стика или на кнопку 'Y'.",
                "Quand une auto missile guidé est libéré, vous verrez une lumière d'avertissement et d'entendre une alarme. \r\nUtiliser des pièges à chaleur pour la protection. Ils sont lancés en appuyant sur le centre ou le stick gauche ou 'Y'.",
                "Wenn ein Selbstlenkflugkörper freigegeben wird, wird eine Warnung Licht zu sehen und zu hören, einen Alarm aus. \r\nVerwenden Wärmefallen zum Schutz. Sie werden durch Drücken auf die Mitte oder den linken Stick oder 'Y' ins Leben gerufen.",
                "Cuando se dio a conocer un auto guiado de misiles, usted verá una luz de advertencia y oír una alarma. \r\nUse trampas de calor para la protección. Ellos se ponen en marcha pulsando el centro o el stick izquierdo o 'Y'.","当自导导弹被发射，你会看到一个警告灯，并听到警报。 \r\n使用热量陷阱的保护。他们是按中心或左摇杆或“Y”推出。", "自己誘導ミサイルが解放されたときは、警告灯が表示され、アラームが鳴ります。 \r\n保護のための熱トラップを使用してください。これらは、中央または左スティックまたは「Y」を押すことで起動されます。", "Kendinden güdümlü füze bırakıldığında, bir uyarı ışığı görmek ve bir alarm duyacaksınız. \r\nKorunması için ısı tuzakları kullanın. Bunlar merkezi veya sol sopa veya 'Y' tuşuna basarak piyasaya sürüldü."
            ));
            // Short touch-scheme follow-up to TutorialEvasionAutoRocket2, asking the player to
            // click the indicator. The Joystick and PC evasion keys repeat this same pairing of a
            // long explanation and a short call to action.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket3, new LocalizedString(
                "Click on the indicator!",
                "표시를 클릭하세요!",
                "Нажмите на индикатор!",
                "Appuyez sur l'indicateur !",
                "Klicken Sie den Abwurfknopf.",
                "Haz clic en el indicador!","请点击指示器! ", "インジケータをクリック","İndikatöre basın!"
            ));
            // Gamepad call to action, listing the three triggers named in the joystick
            // explanation: the indicator, the centre of the left stick, or Y.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket3Joystick, new LocalizedString(
                "Click on the indicator or the center of the left stick or press the 'Y'!",
                "왼쪽 스틱의 표시 또는 중앙에 클릭하거나 'Y'를 눌러!",
                "Нажмите на индикатор или  на центр левого стика или на кнопку 'Y'!",
                "Cliquez sur l'indicateur ou le centre de la manette vers la gauche ou appuyez sur 'Y'!",
                "Klicken Sie auf die Anzeige oder der Mitte des linken Stick oder drücken Sie die 'Y'!",
                "Haga clic en el indicador o el centro del stick izquierdo o pulse la 'Y'!","按一下左摇杆的指示灯或中心或按“Y”！", "左スティックのインジケータまたは中央をクリックするか、「Y」を押してください！","Sol sopa göstergesi veya ortasına tıklayın veya 'Y' tuşuna basın!"
            ));
            // Keyboard explanation: heat traps fire with X and N skips to the next training stage,
            // so the English has three \r\n-separated lines where the touch and gamepad versions
            // have two. The keys named in every language have to match the bindings in use.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocketPC2, new LocalizedString(
                " When a self-guided missile is lunched at you, you will see a warning indicator and hear the alarm.\r\nUse heat traps for protection, they can be launched by pressing “X”.\r\nTo pass to the next training stage, press “N”.",
                " 자기유도 미사일이 당신에세 발사되면, 경고 표시를 보게 되고, 알람을 듣게 됩니다.\r\n열을 차단하는 도구로 보호하세요. “X”를 누르면 발사됩니다.\r\n다음 훈련으로 넘어가려면 “N”을 누르세요.",
                "Когда в Вас выпущена самонаводящаяся ракета, Вы увидите предупреждающий индикатор и услышите сигнал сирены.\r\nДля защиты используйте тепловые ловушки, запускаемые нажатием клавиши \"X\".\r\nДля перехода к следующему этапу обучения нажмите клавишу \"N\".",
                " Quand un missile autoguidé est envoyé sur vous, vous verrez s'allumer un indicateur et entendrez une sirène. Pour vous protéger, utilisez les pièges thermiques qui se lancent en appuyant sur la touche \"X\".\r\nPour passer à l'étape suivante appuyez sur la touche \"N\" .",
                "Sobald eine gelenkte Rakete auf Sie abgefeuert wurde, erscheint auf dem Bildschirm eine Warnmeldung und ein Wanrton ertönt.\r\nBenutzen Sie Störkörper zur Verteidigung. Die Störkörper können Sie mit der Taste “X” auslösen.\r\nDrücken Sie “N” um zur nächsten Trainingseinheit zu wechseln..",
                " Cuando está lanzado a ti un misil autoguiado, se ve un indicador de alerta y se oye la alarma.\r\nPara protegerte, usa las trampas de calor que se activan con la presión de la tecla “X”.\r\nPara pasar a la siguiente etapa del entrenamiento, pulsa \"N\".","当一个自导导弹发射时，你将看到一个警告指示器，并听到报警。 \r\n使用热量陷阱的保护，他们可以按“X”推出。 \r\n要传递到下一个训练阶段，按“N”。. ", "ホーミングミサイルが発射された時は,アラームインジケータが表示され,アラームサイレンが鳴ります. 防衛には「X」キーをクリックして熱トラップを使用します. 次のトレーニングへは「N」キーを押してください.", "Güdümlü füze size doğru uçtuğu zaman alarm sinyalini duyarsınız.\r\nSavunmak için \"X\" tuşuna basıp ateş topları atınız.\r\nÖğretimin sonraki aşamasına geçmek için \"N\" tuşuna basın"
            ));
            // Keyboard call to action, the short counterpart of TutorialEvasionAutoRocketPC2; it
            // repeats the X key from that entry.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocketPC3, new LocalizedString(
                "Press “X”!",
                  "“X”를 누르세요!",
                "Нажмите клавишу \"X\"!",
                "Appuyez sur la touche \"X\" !",
                "Drücken Sie “X”!",
                "Pulsa la tecla “X” !","请点击 “X” 按钮! ", "「X」キーを押してください","\"X\" tuşuna basın!"
            ));
            // Retry prompt that names no control, so no scheme-specific variants are needed. The
            // English and French use the single ellipsis character rather than three dots; inside
            // the literal it is just an ordinary character.
            Dictionary.Add(LocalizationKey.TutorialEvasionTryAgain, new LocalizedString(
                "Try again…",
                "다시 시도하세요…",
                "Попробуйте снова...",
                "Essayez encore…",
                "Versuchen Sie es noch einmal.",
                "Inténtalo de nuevo…...","请再试一次. ", "もう一度トライしてください","Bir daha deneyin..."
            ));
            // Explains that the shield icon shows the helicopter's condition and that collecting a
            // repair kit restores it. LearningHealth below is the matching pickup instruction.
            Dictionary.Add(LocalizationKey.TutorialHealth, new LocalizedString(
                "Shield icon displays the status of the helicopter. To restore it, collect the repair kit.",
                "쉴드 아이콘은 헬리콥터의 상태를 보여줍니다. 이를 복구하려면 수리 키트를 모으세요.",
                "Иконка в виде щита отображает состояние вертолета. Для его восстановления необходимо подобрать ремкомплект.",
                "L'icône en forme de bouclier représente l'état de l'hélicoptère. Pour sa remise en état il faut ramasser une trousse de réparation.",
                "Das Schildicon zeigt den Zustand des Hubschraubers an. Sammeln Sie eine Reparaturkiste ein um den Hubschrauber zu reparieren",
                " El icono en la forma del escudo muestra el estado del helicóptero. Para repararlo hay que recoger el kit de reparacion. ","盾牌图标表示直升机的状况.修复要选择修理包.", " 盾のアイコンはヘリコプターの状態を示します. 修復には修理セットを選択する必要があります","Shield icon displays the status of the helicopter. To restore it, collect the repair kit."
            ));
            // Pickup instruction for the repair kit. It belongs with the other Learning keys by
            // purpose but is listed beside the health explanation it completes.
            Dictionary.Add(LocalizationKey.LearningHealth, new LocalizedString(
                "Collect repair kit.",
                "수리 키트를 모으세요.",
                "Подберите ремкомплект",
                "Prenez la trousse de réparation.",
                "Sammeln Sie die Reparaturkiste.",
                "Recoge el kit de reparacion.","请选择修理包. ", "修理セットを選択してください", "Tamir setini alın"
            ));
            // Free-flight prompt that names no control. TutorialKeyboardFreeFlight below is the
            // same sentence with an extra instruction to press N for the next stage.
            Dictionary.Add(LocalizationKey.TutorialFreeFlight, new LocalizedString(
                "Now practice to control helicopter on your own.",
                "이제 혼자서 헬리콥터 조종을 연습해보세요.",
                "Сейчас самостоятельно потренируйтесь в управлении.",
                "Entrainez-vous à contrôler l'hélicoptère vous-même.",
                "Versuchen Sie nun den Hubschrauber selbstständig zu steuern.",
                "Ahora practica el control del helicóptero por tí mismo.","请试一试自己操纵直升机. ", "操縦の自主訓練をしてください.", "Şimdi kendi başına deneyin"
            ));
            // Keyboard free-flight prompt: the same practice line plus the N key for moving on,
            // the same key named in TutorialEvasionAutoRocketPC2, so both entries need editing if
            // that binding changes.
            Dictionary.Add(LocalizationKey.TutorialKeyboardFreeFlight, new LocalizedString(
                " Now practice to control helicopter on your own. To pass to the next training stage, press “N”.",
                " 이제 혼자서 헬리콥터 조종을 연습해보세요. 다음 훈련으로 넘어가려면 “N”을 누르세요.",
                "Сейчас самостоятельно потренируйтесь в управлении. Для перехода к следующему этапу обучения нажмите клавишу \"N\".",
                " Entrainez-vous à contrôler l'hélicoptère vous-même. Pour passer à l'étape suivante, appuyez sur la touche \"N\"",
                "Versuchen Sie nun den Hubschrauber selbstständig zu steuern.Drücken Sie “N” um zur nächsten Trainingseinheit zu wechseln.",
                " Ahora practica el control del helicóptero por tí mismo. Para pasar a la siguiente etapa del entrenamiento, pulsa \"N\".","请试一试自己操纵直升机. 点击 “N” 按钮以转到下一个训练阶段. ", "操縦の自主訓練をしてください. 次のトレーニングへは「N」キーを押してください", "Şimdi kendi başına deneyin. Öğretimin sonraki aşamasına geçmek için \"N\" tuşuna basın"
            ));
            // The MotionGesture keys describe finger gestures on a touch screen; the left and
            // right gestures each make a full 180-degree turn rather than a gradual one.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureLeft, new LocalizedString(
                "Use gesture for 180-degree turn to the left.",
                "제스쳐를 사용하여 왼쪽으로 180도 도세요.",
                "Используйте жест для разворота на 180 градусов налево.",
                "Utilisez les gestes pour tourner de 180 degrés à gauche.",
                "Benutzen Sie die Gestensteuerung um eine 180 Grad Linkskurve zu fliegen.",
                "Usa el gesto para el viraje de 180 grados a la izquierda.","机动以180度左转弯. ", "このジェスチャーは180度左旋回に使います","Sola 180 derecelik bir dönüş yapmak için hareket kullanın"
            ));
            // Gamepad version of the left 180-degree gesture: push the right stick to the left and
            // then click it, so the stick click takes the place of finishing a gesture.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureJoystickLeft, new LocalizedString(
                "To turn 180 degrees to the left send the right stick to the left and click on it.",
                "왼쪽으로 180도 회전하려면 왼쪽으로 오른쪽 스틱을 보내고 그것을 클릭.",
                "Для разворота на 180 градусов налево направьте правый стик влево и нажмите на него.",
                "Pour un virage à 180 degrés vers la gauche envoyer le stick droit vers la gauche et cliquez dessus.",
                "Um 180 Grad nach links drehen senden den rechten Stick nach links und klicken Sie darauf.",
                "Para girar 180 grados a la izquierda envía el stick derecho hacia la izquierda y haz clic en él.","旋转180度向左推动右摇杆向左并单击它。", "左に180度回転するには、左に右スティックを送信し、それをクリックします。","Sola 180 derece çevirmek için sola doğru sopa göndermek ve üzerine tıklayın."
            ));
            // Touch gesture for a 180-degree turn to the right, mirroring the left one.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureRight, new LocalizedString(
                "Use gesture for 180-degree turn to the right.",
                "제스쳐를 사용하여 오른쪽으로 180도 도세요.",
                "Используйте жест для разворота на 180 градусов направо.",
                " Utilisez les gestes pour tourner de 180 degrés à droite.",
                "Benutzen Sie die Gestensteuerung um eine 180 Grad Rechtskurve zu fliegen.",
                " Usa el gesto para el viraje de 180 grados a la derecha.","使用手势进行180度的大转弯向右. ", "このジェスチャーは180度右旋回に使います","Sağa 180 derecelik bir dönüş yapmak için hareket kullanın"
            ));
            // Gamepad version of the right 180-degree turn: point the right stick to the right and
            // click it.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureJoystickRight, new LocalizedString(
                "To turn 180 degrees to the right point the right stick to the right and click on it.",
                "오른쪽 지점 오른쪽에 오른쪽 스틱으로 180도 회전하고 클릭합니다.",
                "Для разворота на 180 градусов направо направьте правый стик вправо и нажмите на него.",
                "Pour un virage à 180 degrés vers la droite le point le stick droit vers la droite et cliquez dessus.",
                "Um 180 Grad nach rechts Punkt mit dem rechten Stick nach rechts zu drehen, und klicken Sie auf sie.",
                "Para girar 180 grados hasta el punto de el stick derecho hacia la derecha a la derecha y haga clic en él.","180度转弯到右侧点右摇杆向右，并点击它。。","右のポイントを右に右スティックを180度回転し、それをクリックします。","Doğru noktaya sağa doğru sopa için 180 derece dönebilir ve üzerine tıklayın."
            ));
            // Touch gesture for losing altitude; unlike the left and right gestures, the down and
            // up gestures change height rather than heading.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureDown, new LocalizedString(
                " Use gesture for altitude reduction.",
                  " 제스쳐를 사용하여 고도를 줄이세요.",
                "Используйте жест для уменьшения высоты.",
                "Utilisez les gestes pour descendre.",
                "Benutzen Sie die Gestensteuerung um die Flughöhe zu verringern.",
                " Usa el gesto para reducir la altura.","使用手势的降低高度. ", "このジェスチャーは降下に使います", "İrtifayı kaybetmek için hareket kullanın"
            ));
            // Gamepad version of the down gesture: as the Russian text puts it, direct the right
            // stick toward the player and click it.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureJoystickDown, new LocalizedString(
                "To reduce the height of the right stick to direct yourself and click on it.",
                "자신을 직접 할 수있는 권리 스틱의 높이를 줄이고 그것을 클릭합니다.",
                "Для уменьшения высоты направьте правый стик к себе и нажмите на него.",
                "Afin de réduire la hauteur du stick droit pour vous orienter et cliquez dessus.",
                "Um die Höhe der dem rechten Stick, um sich leiten zu reduzieren und klicken Sie darauf.",
                "Para reducir la altura del stick derecho para ti dirigir y haga clic en él.","使用右摇杆控制高度，然后按一下即可。", "自分自身を指示する右スティックの高さを低くし、それをクリックします。","Kendinizi doğrudan sağ sopa yüksekliğini azaltmak ve üzerine tıklayın."
            ));
            // Touch gesture for climbing, mirroring the down gesture.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureUp, new LocalizedString(
                " Use gesture to ascend.",
                " 제스처를 사용하여 상승해보세요.",
                "Используйте жест для набора высоты.",
                "Utilisez les gestes pour prendre de l'altitude.",
                "Benutzen Sie die Gestensteuerung um die Flughöhe zu vergrößern.",
                "Usa el gesto para tomar la altura.","使用手势来上升. ", "このジェスチャーは上昇に使います", "İrtifayı kazanmak için hareket kullanın"
            ));
            // Gamepad version of the up gesture: push the right stick away from the player and
            // click it.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureJoystickUp, new LocalizedString(
                "Climb send the right stick away from you and click on it.",
                "당신을 멀리 오른쪽 스틱을 보내 상승하고 클릭합니다.",
                "Для набора высоты направьте правый стик от себя и нажмите на него.",
                "Montez envoyer le stick droit loin de vous et cliquez dessus.",
                "Climb senden den rechten Stick weg von dir, und klicken Sie auf sie.",
                "Suba enviar el stick derecho lejos de usted y haga clic en él.","推动右摇杆让飞机远离，然后按一下即可。", "あなたから離れて右スティックを送信登るし、それをクリックします。","Sizden uzağa doğru sopa göndermek tırmanmaya ve üzerine tıklayın."
            ));
            // The key and the constructor are written on separate lines only for layout, which
            // does not change the result. The text explains making two gestures in a row without
            // lifting the finger, for example up and then left, and that while the progress bar
            // under the sight is visible the next gesture cannot be made.
            Dictionary.Add(
                LocalizationKey.TutorialMotionGestureCombine,
                new LocalizedString(
                    "Use combined gestures for maneuvers. To do so, make two gestures one by one without lifting the finger, e.g. up-left.\r\nPay attention to the progress bar under the sight. While it is displayed, you can't make the next gesture.",
                    "제스처를 사용하여 기동훈련을 해보세요. 손가락을 떼지 않고 두 개의 제스처를 차례대로 하세요, 예를 들어 위쪽-왼쪽. 시야 아래에 있는 진행 바에 주의를 기울이세요. 진행 바가 나타나는 동안은 다음 제스텨를 할 수 없습니다.",
                    "Используйте комбинированные жесты для меневров. Для этого выполните два жеста поэтапно, например вверх-влево, не отрывая пальца. Обратите внимание на заполняющуюся полоску под прицелом. Пока вы ее видите - нельзя совершить следующий жест.",
                    "Utilisez la combinaison des gestes pour manœuvrer. Pour faire cela utilisez les deux gestes à la suite. Par exemple en-haut et à gauche, sans lever le doigt.\r\nNotez la barre qui se remplit sous le viseur. Tant que vous la voyez, vous ne pouvez pas effectuer le geste suivant.",
                    "Benutzen Sie die Gestensteuerung für einige Manöver. Benutzen Sie hierfür die Gestensteuerung ohne den Finger vom Display abzunehmen, zum Beispiel nach oben links. Achten Sie auf den Fortschrittsbalken im unteren Bereich, solange eine Aktion aktiviert ist, kann die andere nicht durchgeführt werden.",
                    " Para las maniobras usa los gestos combinados. Para eso hay que hacer gestos uno tras otro sin levantar el dedo, por ejemplo hacia arriba-izquierda. Presta atención a la barra debajo de la alza que esta llenando. Mientras se ve no puedes hacer un gesto.","使用手势相结合的演习。要做到这一点，需要两只手逐一抬起手指，如左上方。 \r\n视线注意进度条。直到它显示出来，你不能进行接下来的手势. ", "機動飛行には組み合わせたジェスチャーを使います.例えば上昇－左旋回など,二つの動きを順番に指を離さず続けます,視界下方のラインに注意してください.ラインが表示されている間は,次のジェスチャーはできません. ", "Manevra için kombine hareket kullanın. Onun için birer birer iki hareket yapın, mesela yukarı-sola, parmağınızı ekrandan kaldırmayın. Arpacığın altında dolan çizgiyi gördüğünüz zaman sonraki hareketi yapamazsınız."
                )
            );
            // Calibration prompt for the tilt scheme: the player holds the device in a comfortable
            // position and presses the calibration button to set that pose as neutral, and may
            // recalibrate at any time.
            Dictionary.Add(LocalizationKey.TutorialCalibate, new LocalizedString(
                " Put your device in a comfortable position, click calibration button to set neutral position of the device.  You can calibrate your device at any time.",
                " 장치를 편안한 장소에 놓고, 장치의 중립 상태로 설정하기 위해 조정 버튼을 클릭하세요. 당신은 언제든 장치를 조정할 수 있습니다.",
                "Расположите устройство в удобной для Вас позиции,  нажмите кнопку калибровки для установки нейтрального положения устройства.\r\nВы можете производить калибровку в любое время.",
                "Placez votre appareil dans une position confortable pour vous afin de définir une position neutre. Vous pouvez recalibrer l'appareil à tout moment.",
                "Platzieren Sie den Gerät in eine komfortable Position und drücken den Kalibrierungsknopf um das Gerät in eine neutrale Position zu kalibrieren. Sie können das Endgerät jederzeit kalibrieren",
                "Pon el dispositivo en una posición cómoda, pulsa el botón de calibración para establecer la posición neutra del dispositivo. Se puede calibrar el dispositivo en cualquier momento.","请把你的移动装置在舒服姿势. 点击校准按钮以制定移动装置中心点.你可以随时进行校准. ", "装置を操作しやすい位置に置いてください. 調整ボタンを押すと装置は中立ポジションに戻ります. ","Cihazınızı rahat pozisyonunda yerleştirin, cihazı başlangıç durumuna getirmek için ayar düğmesine basın. İstediğiniz zaman ayarlayabilirsiniz"
            ));
            // Camera prompts come in three forms for each view: touch (camera button), Joystick
            // (right bumper) and PC (the C key). This one switches to first-person view.
            Dictionary.Add(LocalizationKey.TutorialCameraFirstPerson, new LocalizedString(
                "Click camera button to switch to first person view.",
                "일인칭 시점으로 변경하려면 카메라 버튼을 클릭하세요.",
                "Нажмите на кнопку камеры, чтобы переключиться на вид от первого лица.",
                "Appuyez sur le bouton de la caméra pour avoir une vue de l'intérieur.",
                "Klicken Sie auf den Kamerataste um die Sicht zu wechseln",
                "Para cambiar a vista en primera persona pulsa el icono de cámara","点击摄影机图标以切换到第一种视图. ", "カメラボタンを押すと本人からの視界に切り替わります","Kişinin görüntüsüne geçmek için, kamera düğmesine basın."
            ));
            // Gamepad first-person prompt. This key places Joystick between First and Person,
            // unlike the evasion keys that end in Joystick, so key names have to be copied
            // exactly.
            Dictionary.Add(LocalizationKey.TutorialCameraFirstJoystickPerson, new LocalizedString(
                "Press the right bumper to switch to first person view.",
                "첫 번째 사람이보기로 전환하려면 오른쪽 범퍼를 누릅니다.",
                "Нажмите на правый бампер, чтобы переключиться на вид от первого лица.",
                "Appuyez sur la gâchette haute droite pour passer en vue à la première personne.",
                "Drücken Sie die rechte Stoßstange an der ersten Person-Ansicht zu wechseln.",
                "Presione el botón superior frontal derecho para cambiar a la vista en primera persona.","按右边的保险杠切换到第一人称视角。","一人称ビューに切り替え、右バンパーを押してください。","Birinci kişi görünümüne geçmek için sağ tampon basın."
            ));
            // Touch prompt to press the camera button once more and return to third-person view,
            // so the one button steps through the views instead of picking one directly.
            Dictionary.Add(LocalizationKey.TutorialCameraThirdPerson, new LocalizedString(
                " Click camera button once again to switch back to third person view.",
                " 삼인칭 시점으로 다시 변경하려면 카메라 버튼을 다시 클릭하세요.",
                "Нажмите на кнопку камеры еще раз, чтобы вернуть вид от третьего лица.",
                "Appuyez sur le bouton de la caméra encore une fois pour avoir une vue de l'extérieur.",
                "Klicken Sie nochmals auf den Kamerataste um zur Standardsicht zu wechseln.",
                "Pulsa el icono de cámara una vez más para devolver la vista en tercera persona.","再次点击摄影机图标切换到第二种视图. ",   "カメラボタンをもう一度押すと第三者の視界に戻ります","Kişinin görüntüsüne dönmek içini kamera düğmesine tekrardan basın."
            ));
            // Gamepad third-person prompt: another press of the right bumper, which steps through
            // the views the same way the touch button does.
            Dictionary.Add(LocalizationKey.TutorialCameraThirdJoystickPerson, new LocalizedString(
                "Press the right bumper again to return a third person view.",
                "3 인칭 뷰를 돌아 다시 오른쪽 범퍼를 누릅니다.",
                "Нажмите на правый бампер еще раз, чтобы вернуть вид от третьего лица.",
                "Appuyez à nouveau sur le pare-chocs droit de retourner une vue à la troisième personne.",
                "Drücken Sie die rechte Stoßstange wieder um eine dritte Person-Ansicht zurückzukehren.",
                "Presione el botón superior frontal derecho de nuevo para volver a la vista en tercera persona.","再次按右边的保险杠切换到第三人称视角。","第三者ビューを返すために再び右バンパーを押してください。","Üçüncü bir kişinin görünümünü geri dönmek için tekrar sağ tampon basın."
            ));
            // Touch prompt for the cockpit view, reached with one more press of the camera button
            // after third person.
            Dictionary.Add(LocalizationKey.TutorialCameraCockpit, new LocalizedString(
                "Click camera button once again to switch to cockpit view",
                "조종석 뷰로 변경하려면 카메라 버튼을 다시 클릭하세요",
                "Нажмите на кнопку камеры еще раз, чтобы переключится на вид из кабины",
                "Appuyez le bouton de la caméra encore une fois pour afficher la vue cockpit.",
                "Drücken Sie die Taste der Kamera noch einmal, um sich auf Sicht aus der Kabine umzuschalten.",
                "Haga clic en el botón de la cámara para cambiar a la vista desde la cabina del piloto.","请再点击摄影机图标以替换到第三种视图. ", "カメラボタンをさらにもう一度押すと操縦席からの視界に切り替わります","Kabin görüntüsüne geçmek için, kamera düğmesine bir daha basın"
            ));
            // Gamepad cockpit prompt, reached with another press of the right bumper.
            Dictionary.Add(LocalizationKey.TutorialCameraJoystickCockpit, new LocalizedString(
                "Press the right bumper again to switch to the view from the cockpit.",
                "조종석에서보기로 전환하려면 다시 오른쪽 범퍼를 누릅니다.",
                "Нажмите на правый бампер еще раз, чтобы переключится на вид из кабины.",
                "Appuyez à nouveau sur la gâchette haute droite pour passer à l'affichage du poste de pilotage.",
                "Drücken Sie die rechte Stoßstange wieder an die Sicht aus dem Cockpit wechseln.",
                "Presione el botón superior frontal derecho de nuevo para cambiar a la vista desde la cabina de mando.","再次按右边的保险杠，从驾驶舱切换到视图。","コックピットからのビューに切り替えるには、もう一度右バンパーを押してください。","Kokpitten görünümüne geçmek için tekrar sağ tampon basın."
            ));
            // Touch look-back prompt: the player holds a finger on a marked area, so the rear view
            // lasts only while it is held rather than being one of the switched views.
            Dictionary.Add(LocalizationKey.TutorialCameraBack, new LocalizedString(
                "Click and hold your finger in the designated area to look back.",
                "지정된 지역을 손가락으로 클릭하고 누른 채로 뒤를 돌아 보세요.",
                "Нажмите и удерживайте палец в обозначенной области, чтобы посмотреть назад.",
                "Cliquez et maintenez votre doigt dans la zone désignée de regarder en arrière.",
                "Klicken und halten Sie den Finger in dem bezeichneten Gebiet, um zurück zu blicken.",
                "Haga clic y mantenga el dedo en el área designada para mirar hacia atrás.","按住你的手指所在指定的区域以向后看. ", "見たい場所で指をクリック,ホールドすると後方を見ることができます","Arkaya bakmak için, parmağınızı gösterilen alana basıp tutun."
            ));
            // Gamepad look-back, held on the left bumper, which leaves the right bumper for
            // switching views.
            Dictionary.Add(LocalizationKey.TutorialCameraJoystickBack, new LocalizedString(
                "Press the left bumper and hold to look back.",
                "왼쪽 범퍼를 누르고 다시보고십시오.",
                "Нажмите на левый бампер и удерживайте, чтобы посмотреть назад.",
                "Appuyez sur le pare-chocs gauche et maintenez pour regarder en arrière.",
                "Drücken Sie die linke Stoßstange und halten, zurück zu blicken.",
                "Pulse el parachoques izquierdo y mantenga presionado para mirar hacia atrás.","按下左保险杠不向后看。", "左バンパーを押して、振り返って保持します。","Sol tampon basın ve geriye bakmak için basılı tutun."
            ));
            // PC first-person prompt; on the keyboard scheme the C key steps through the views,
            // like the camera button and the right bumper.
            Dictionary.Add(LocalizationKey.TutorialCameraFirstPersonPC, new LocalizedString(
                "Press “C” to switch to first person view.",
                "일인칭 시점으로 바꾸려면 “C”를 다시 누르세요.",
                "Нажмите клавишу \"С\", чтобы переключиться на вид от первого лица.",
                "Appuyez sur la touche \"С\" pour avoir une vue de l'intérieur.",
                "Drücken Sie “C” um zur Standardsicht zu wechseln.",
                "Pulsa la tecla “C” para cambiar a vista en primera persona.","点击 “C” 按钮以替换到第一种视图. ", "「C」キーを押すと本人からの視界に切り替わります","1. kişinin görüntüsüne geçmek için \"С\" tuşuna bir daha basın."
            ));
            // PC third-person prompt: pressing C again returns to the outside view.
            Dictionary.Add(LocalizationKey.TutorialCameraThirdPersonPC, new LocalizedString(
                " Press “C” again to switch back to third person view.",
                " 3인칭 시점으로 다시 바꾸려면 “C”를 다시 누르세요.",
                "Нажмите клавишу \"С\" еще раз, чтобы вернуть вид от третьего лица.",
                "Appuyez sur la touche \"С\" encore une fois pour avoir une vue de l'extérieur.",
                "Drücken Sie nochmals “C” um zur Außenansicht zu wechseln.",
                " Pulsa la tecla “C” una vez más para devolver la vista en tercera persona.","请再次点击 “C” 按钮以替换到第二种视图. ", "「C」キーをもう一度押すと第三者からの視界に戻ります","3. kişinin görüntüsüne geçmek için, \"С\" tuşuna bir daha basın"
            ));
            // PC cockpit prompt, the next press of C after third person.
            Dictionary.Add(LocalizationKey.TutorialCameraCockpitPC, new LocalizedString(
                "Press “C” again to switch to cockpit view",
                "조종석 뷰로 변경하시려면“C”를 다시 누르세요",
                "Нажмите клавишу \"С\" еще раз, чтобы переключится на вид из кабины.",
                "Appuyez la touche « « C » » encore une fois pour afficher la vue cockpit.",
                "Drücken Sie die Taste \"С\" noch einmal, um sich auf Sicht aus der Kabine umzuschalten.",
                "Pulse el botón \"C\" de nuevo para cambiar a la vista desde la cabina del piloto.","请再点击 “C” 按钮以替换到第三种视图. ", "「C」キーをもう一度押すと操縦席からの視界に切り替わります","Kabinden görüntüye geçmek için \"С\" tuşuna bir daha basın"
            ));
            // PC look-back, held on Q, the keyboard counterpart of the touch area and the left
            // bumper.
            Dictionary.Add(LocalizationKey.TutorialCameraBackPC, new LocalizedString(
                "Press “Q” and hold it to look back.",
                "뒤를 돌아보려면“Q”를 누르고 있으세요.",
                "Нажмите и удерживайте клавишу \"Q\" , чтобы посмотреть назад.",
                "Appuyez et maintenez la touche \"Q\" pour regarder en arrière.",
                "Drücken Sie “Q” um nach hinten zu schauen.",
                "Pulsa la tecla “Q” y manténgala pulsada para mirar hacia atrás.","点击“Q” 按钮以往后看. ", "「Q」キーを押し,ホールドすると後方を見ることができます","Arkaya bakmak için, \"Q\" tuşuna basılı tutun."
            ));
        }
    }
}
