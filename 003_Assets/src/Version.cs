using Assets.Scripts;
using Assets.Scripts.Device;
using Assets.Scripts.Localization;
using UnityEngine;
using UnityUtils;
using UnityUtils.Secure;

/// <summary>
/// Класс, обобщающий данные о версии клиента и некоторые характеристики
/// устройства и операционной системы.
/// </summary>
public static class Version
{
    #region Fields

    #region Private

    /// <summary>
    /// Платформа, на которой запущена игра.
    /// </summary>
    private static Device device = Device.Android;

    /// <summary>
    /// Флаг того, что платформа определена.
    /// </summary>
    private static bool isDeviceChecked;

    /// <summary>
    /// Флаг того, что на устройстве есть акселерометр.
    /// </summary>
    private static bool? isAccelerometr;

    /// <summary>
    /// Функция, вызываемая при нажатии на кнопку переадресации
    /// на сайт для скачивания собтвенных клиентов Combat Copters.
    /// </summary>
    private static Delegates.DelegateWithManyParameters mh;

    /// <summary>
    /// Функция, вызываемая при нажатии на кнопку переадресации
    /// на сайт для скачивания HD клиента Combat Copters для Android.
    /// </summary>
    private static Delegates.DelegateWithManyParameters mj;

    #endregion

    #endregion

    #region Properties

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент предназначен для 
    /// китайской сборки игры.
    /// </summary>
    public static bool IsChinaBuild
    {
        get
        {
            return device == Device.IPhoneChina || device == Device.AndroidChina
                || device == Device.WebGameChina;
        }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент может быть запущен.
    /// </summary>
    public static bool CanRunGame
    {
        // An HD bundle needs an HD-capable device; any other bundle runs on any supported device.
        get { return !IsUnsupported && (IsHdCapable || Options.GameVersionTypeByBundle != VersionType.Hd); }
    }

    /// <summary>
    /// Свойство, возвращающее платформу, на которой запущена игра.
    /// </summary>
    public static Device Device
    {
        get
        {
            // Detection runs once, on the first read. That first read also queues a download alert
            // and sets up crypto.
            if (!isDeviceChecked)
            {
                CheckDevice();
            }

            return device;
        }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным для
    /// операционной системы Android.
    /// </summary>
    public static bool IsAndroid
    {
        get { return Application.platform == RuntimePlatform.Android; }
    }

    /// <summary>
    /// Свойство, индицирующее, что устройство, на котором запущен клиент,
    /// способно запускать HD версию игры.
    /// </summary>
    public static bool IsHdCapable
    {
        // This reads the field, not Device, so until CheckDevice has run it rests on the initial
        // Android value. Every Android platform counts as HD-capable, whatever the model.
        get { return device == Device.IPad2 || device == Device.IPad3 || device == Device.IPhone5 || IsStandalone || IsWeb || IsAndroid; }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным для
    /// операционной системы iOS.
    /// </summary>
    public static bool IsIOs
    {
        get { return Application.platform == RuntimePlatform.IPhonePlayer; }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным для
    /// планшетного компьютера iPad 1, 2 или 3-го поколения.
    /// </summary>
    public static bool IsIPad
    {
        get { return IsIOs && (device == Device.IPad1 || device == Device.IPad2 || device == Device.IPad3); }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным для
    /// операционной системы Mac OS.
    /// </summary>
    public static bool IsMac
    {
        get { return device == Device.Mac; }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным для
    /// мобильной операционной системы (iOS или Android).
    /// </summary>
    public static bool IsMobileOs
    {
        get { return IsIOs || IsAndroid; }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным для
    /// операционной системы персонального компьютера.
    /// </summary>
    public static bool IsPC
    {
        get { return device == Device.Pc; }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным для
    /// автономной работы на персональном компьютере.
    /// </summary>
    public static bool IsStandalone
    {
        get { return IsPC || IsMac; }
    }

    /// <summary>
    /// Свойство, индицирующее, что клиент запущенный на устройстве, для 
    /// которого данный клиент не предназначен.
    /// </summary>
    public static bool IsUnsupported
    {
        // This reads the field directly, so it stays false until CheckDevice has run.
        get { return device == Device.Unsupported; }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным для
    /// неавтономного запуска в окне веб-браузера.
    /// </summary>
    public static bool IsWeb
    {
        get { return Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer; }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным под Windows 8.
    /// В настоящее время игра под Windows 8 не поддерживается.
    /// </summary>
    public static bool IsMetro
    {
        get { return false; }
    }

    /// <summary>
    /// Свойство, индицирующее, что запущенный клиент является собранным
    /// для веб-браузера VK.
    /// </summary>
    public static bool IsWebVK
    {
        get { return Application.srcValue.EndsWith("vk"); }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Метод, определяющий операционную систему и устройство, на котором запущен клиент.
    /// </summary>
    public static void CheckDevice()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                device = Device.Android; 
                break;
            case RuntimePlatform.IPhonePlayer:
                // The device field keeps its current value here; iOS is handled only by the alert
                // below.
                break;
            case RuntimePlatform.WindowsPlayer:
            // Web players map to Pc or Mac as well, so IsStandalone is true inside a browser at
            // the same time as IsWeb.
            case RuntimePlatform.WindowsWebPlayer:
            case RuntimePlatform.WindowsEditor:
                device = Device.Pc;
                break;
            case RuntimePlatform.OSXDashboardPlayer:
            case RuntimePlatform.OSXWebPlayer:
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
                device = Device.Mac;
                break;
            // Metro players count as Pc, while IsMetro still returns false.
            case RuntimePlatform.MetroPlayerARM:
            case RuntimePlatform.MetroPlayerX64:
            case RuntimePlatform.MetroPlayerX86:
                device = Device.Pc;
                break;
            default:
                device = Device.Unsupported;
                break;
        }

        if (IsIOs)
        {
            // Every call adds a new alert; only the Device getter keeps it from repeating.
            AlertHelper.AddAlert(
                LocalizationManager.ToLocalizedString(LocalizationKey.DownloadCombatCopters),
                LocalizationManager.ToLocalizedString(LocalizationKey.DownloadCombatCoptersDescription),
                true,
                objects => { NetworkManager.OpenUrl(Options.CombatCoptersLink); },
                neutralAction: null,
                textTimer: null,
                backgroundCallback: null);
        }
        else if (IsAndroid && IsHdCapable
            && Options.GameVersionTypeByBundle != VersionType.Hd)
        {
            // IsAndroid alone makes IsHdCapable true, so this alert shows on every Android run of
            // a bundle that is not HD.
            AlertHelper.AddAlert(
                LocalizationManager.ToLocalizedString(LocalizationKey.DownloadCombatCoptersHD),
                LocalizationManager.ToLocalizedString(LocalizationKey.DownloadCombatCoptersHDDescription),
                true,
                o => { NetworkManager.OpenUrl(Options.CombatCoptersHDLink); },
                neutralAction: null,
                textTimer: null,
                backgroundCallback: null);
        }

        // Keep this before the CryptoHelper call. The Device getter there sees the flag set and
        // returns the field; if the flag were set later, the getter would call CheckDevice again
        // with no end.
        isDeviceChecked = true;

        // This runs on every call of CheckDevice, not only the first, so calling it again sets up
        // crypto again.
        CryptoHelper.Initialize(Device, Options.DeviceUniqueId, IsWeb);
    }

    #endregion
}
