using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Assets.Scripts.MManager;
using UnityEngine;

namespace Assets.Scripts.MActions
{
    /// <summary>
    /// Class MEditorUtility.
    /// </summary>
    public class MEditorUtility
    {
        /// <summary>
        /// The _camera_position
        /// </summary>
        private static GameObject _camera_position;
        /// <summary>
        /// The _camera_focus
        /// </summary>
        private static GameObject _camera_focus;
        /// <summary>
        /// The _pos
        /// </summary>
        private static BezierCurveManager _pos;
        /// <summary>
        /// The _foc
        /// </summary>
        private static BezierCurveManager _foc;
        /// <summary>
        /// The _controller
        /// </summary>
        private static MRouteConstructor _controller;

        /// <summary>
        /// The waypoint text height
        /// </summary>
        public static float Waypoint_Text_Height = 80f;
        /// <summary>
        /// The waypoint line height
        /// </summary>
        public static float Waypoint_Line_Height = 50f;
        /// <summary>
        /// The waypoint text color
        /// </summary>
        public static Color Waypoint_Text_Color = Color.white;
        /// <summary>
        /// The waypoint line color
        /// </summary>
        public static Color Waypoint_Line_Color = Color.white;
        /// <summary>
        /// The waypoint line connection color
        /// </summary>
        public static Color Waypoint_LineConnection_Color = Color.red;

        /// <summary>
        /// Converts to exportstring.
        /// </summary>
        /// <param name="actor">The actor.</param>
        /// <returns>System.String.</returns>
        public static string ToExportString(MActor actor)
        {
            // Fields at their default values (zero vector, identity rotation, health 0, false
            // flags, die 0) come out as empty strings, which ToField drops, so only set fields are
            // written.
            return ToField("name", actor._name)
                + ToField("task", actor._task)
                + ToField("fraction", actor._fraction.ToString())
                + ToField("position", actor._position != Vector3.zero ? actor._position.ToString() : string.Empty)
                + ToField("rotation", actor._rotation != Quaternion.identity ? actor._rotation.ToString() : string.Empty)
                + ToField("health", actor._health > 0 ? actor._health.ToString() : string.Empty)
                + ToField("holds", actor._holds ? actor._holds.ToString() : string.Empty)
                + ToField("holder", actor._holder)
                + ToField("uname", actor._uname)
                + ToField("behavior", actor._namebehavior)
                + ToField("skip", actor._skip ? actor._skip.ToString() : string.Empty)
                + ToField("cinema", actor._cinema ? actor._cinema.ToString() : string.Empty)
                + ToField("die", actor._die > 0 ? actor._die.ToString() : string.Empty);
        }

        /// <summary>
        /// Converts to exportstring.
        /// </summary>
        /// <param name="trigger">The trigger.</param>
        /// <returns>System.String.</returns>
        public static string ToExportString(MTrigger trigger)
        {
            // "name" is written twice, so this record holds a duplicate key.
            return ToField("name", trigger._name)
                + ToField("radius", trigger._radius.ToString())
                + ToField("position", trigger._position != Vector3.zero ? trigger._position.ToString() : string.Empty)
                + ToField("name", trigger._name)
                + ToField("type", trigger._type.ToString())
                + ToPropertyAndDot("task", FromListToString(trigger._tasks))
                + ToProperty("who", ExportTriggerData(trigger._data));
        }

        /// <summary>
        /// Converts to exportstring.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <returns>System.String.</returns>
        public static string ToExportString(MTask task)
        {
            return ToField("name", task._name)
                + ToField("time", task._time.ToString(CultureInfo.InvariantCulture))
                + ToField("task", task._task_name)
                + ToField("important", task._important ? task._important.ToString() : string.Empty)
                + ToField("skip", task._skip ? task._skip.ToString() : string.Empty)
                + ToField("enabled", !task._enabled ? task._enabled.ToString() : string.Empty)
                + ToField("sdialog", task._sdialog != -1 ? task._sdialog.ToString() : string.Empty)
                + ToField("edialog", task._edialog != -1 ? task._edialog.ToString() : string.Empty)
                + ToField("rules", task._rule != null ? task._rule._name : string.Empty);
        }

        /// <summary>
        /// Converts to exportstring.
        /// </summary>
        /// <param name="speech">The speech.</param>
        /// <returns>System.String.</returns>
        public static string ToExportString(MSpeech speech)
        {
            return ToField("name", speech._speaker)
                + ToField("speech", speech._speech)
                + ToField("group", speech._group.ToString());
        }

        /// <summary>
        /// Converts to exportstring.
        /// </summary>
        /// <param name="rule">The rule.</param>
        /// <returns>System.String.</returns>
        public static string ToExportString(MRule rule)
        {
            return ToField("name", rule._name)
                + ToField("type", rule._type.ToString())
                + ToField("value", rule._value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Converts to exportstring.
        /// </summary>
        /// <param name="behavior">The behavior.</param>
        /// <returns>System.String.</returns>
        public static string ToExportString(MActorBehavior behavior)
        {
            // Route names and times are written as one comma-joined string, for example times
            // {1,2.5} become "1,2.5".
            return ToField("way", FromArrayToString(behavior._way._route_names))
                + ToField("name", behavior._id)
                + ToField("times", FromArrayToString(behavior._way._times))
                + ToField("movement", behavior._way._movement != Assets.Scripts.MManager.MReference.MoveType.None ? behavior._way._movement.ToString() : string.Empty);
        }

        /// <summary>
        /// Converts to exportstring.
        /// </summary>
        /// <param name="route">The route.</param>
        /// <returns>System.String.</returns>
        public static string ToExportString(MRouteData route)
        {
            // Each ToField ends with ",\n"; the waypoints part uses ToPropertyAndDot for the same
            // separator, while the bezier lists carry their own trailing comma.
            return ToField("name", route._name)
                + ToField("task", route._task_name)
                + ToPropertyAndDot("waypoints", route._waypoints.Count > 0 ? FromList(route._waypoints) : string.Empty)
                + ToProperty("bezierp", route._bezierp.Count > 0 ? FromList(route._bezierp) : string.Empty)
                + ToProperty("bezierr", route._bezierr.Count > 0 ? FromList(route._bezierr) : string.Empty)
                + ToProperty("events", route._waypoints.Count > 0 ? FromListEvents(route._waypoints) : string.Empty);
        }

        /// <summary>
        /// Exports the trigger data.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>System.String.</returns>
        private static string ExportTriggerData(MTriggerData data)
        {
            string _return = string.Empty;

            if (data == null)
            {
                // A null data object gives null, but data with no actor list gives an empty
                // string.
                return null;
            }

            if (data._actors == null)
            {
                return _return;
            }

            _return += "{";
            // Wraps the joined actor names, for example "{\"actors\":\"a,b\"}".
            _return += ToProperty("actors", FromListToString(data._actors));
            _return += "}";

            return _return;

        }

        /// <summary>
        /// Froms the list to string.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        private static string FromListToString(List<MTask> input)
        {
            if (input == null)
            {
                return string.Empty;
            }

            if (input.Count == 0)
            {
                return string.Empty;
            }

            // Names are joined inside one quoted string, for example tasks A and B give "\"A,B\"",
            // not a JSON array.
            string _value = "\"";
            for (int i = 0; i < input.Count; i++)
            {
                if (i != input.Count - 1)
                {
                    _value += input[i]._name + ",";
                }
                else
                {
                    _value += input[i]._name;
                }
            }

            return _value + "\"";
        }

        /// <summary>
        /// Froms the list to string.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        private static string FromListToString(List<MActor> input)
        {
            if (input == null)
            {
                return string.Empty;
            }

            if (input.Count == 0)
            {
                return string.Empty;
            }

            string _value = "\"";
            for (int i = 0; i < input.Count; i++)
            {
                if (i != input.Count - 1)
                {
                    // Actors are listed by _uname, not _name.
                    _value += input[i]._uname + ",";
                }
                else
                {
                    _value += input[i]._uname;
                }
            }

            return _value + "\"";
        }

        /// <summary>
        /// Froms the list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        private static string FromList(ArrayList input)
        {
            if (input.Count == 0)
            {
                return string.Empty;
            }

            string _value = "[";
            for (int i = 0; i < input.Count; i++)
            {
                // Each item is written through its ToString and quoted, for example two items give
                // ["x","y"].
                _value += "\"" + input[i] + "\"" + ((i != input.Count - 1) ? "," : string.Empty);
            }

            return _value + "]";
        }

        /// <summary>
        /// Froms the list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        public static string FromArrayToString(string[] input)
        {
            // A null array throws here; only a zero length gives an empty string.
            if (input.Length == 0)
            {
                return string.Empty;
            }

            string _value = string.Empty;
            for (int i = 0; i < input.Length; i++)
            {
                // Joined with commas, no quotes or brackets; for example {"a","b"} gives "a,b".
                _value += input[i] + ((i != input.Length - 1) ? "," : string.Empty);
            }

            return _value + string.Empty;
        }

        /// <summary>
        /// Froms the list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        public static string FromArrayToString(float[] input)
        {
            if (input.Length == 0)
            {
                return string.Empty;
            }

            string _value = string.Empty;
            for (int i = 0; i < input.Length; i++)
            {
                // Floats use the invariant number format, so the decimal mark is always a dot and
                // never mixes with the separators.
                _value += input[i].ToString(CultureInfo.InvariantCulture) + ((i != input.Length - 1) ? "," : string.Empty);
            }

            return _value + string.Empty;
        }

        /// <summary>
        /// Froms the list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        public static string FromArrayToString(int[] input)
        {
            if (input.Length == 0)
            {
                return string.Empty;
            }

            string _value = string.Empty;
            for (int i = 0; i < input.Length; i++)
            {
                _value += input[i] + ((i != input.Length - 1) ? "," : string.Empty);
            }
            return _value + string.Empty;
        }

        /// <summary>
        /// Froms the list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        private static string FromList(List<MWaypointData> input)
        {
            if (input.Count == 0)
            {
                return string.Empty;
            }

            string _value = "{";
            for (int i = 0; i < input.Count; i++)
            {
                // Written as an object keyed by index, for example {"0":"(1.0, 2.0,
                // 3.0)","1":"..."}.
                _value += "\"" + i.ToString() + "\":" + "\"" + input[i]._position + "\"" + ((i != input.Count - 1) ? "," : string.Empty);
            }

            return _value + "}";
        }

        /// <summary>
        /// Froms the list events.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        private static string FromListEvents(List<MWaypointData> input)
        {
            if (input.Count == 0)
            {
                return string.Empty;
            }

            bool _written = false;
            string _value = "[";
            for (int i = 0; i < input.Count; i++)
            {
                // Waypoints with no event are skipped, but the comma after each written item
                // depends on its index in the full list, not on whether a later item is written.
                if (string.IsNullOrEmpty(input[i]._event))
                {
                    continue;
                }

                // Turns true once any event is written; with none the whole field is left out.
                _written = true;
                _value += "{";
                // ToField ends each value with ",\n", so every event object holds a trailing comma
                // before "}".
                _value += ToField("id", input[i]._id.ToString());
                _value += ToField("event", input[i]._event);
                _value += (input.Count - 1 == i) ? "}" : "},";
            }

            if (!_written)
            {
                return string.Empty;
            }

            return _value + "]";
        }

        /// <summary>
        /// Froms the list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        private static string FromList(List<MBezierWaypoint> input)
        {
            if (input.Count == 0)
            {
                return string.Empty;
            }

            string _value = "[";
            for (int i = 0; i < input.Count; i++)
            {
                _value += "{";
                _value += ToField("LEFT", input[i].left.ToString());
                _value += ToField("RIGHT", input[i].right.ToString());
                _value += ToField("CURRENT", input[i].current.ToString());
                if (input.Count - 1 == i)
                {
                    _value += "}";
                }
                else
                {
                    _value += "},";
                }
            }

            // The closing "]," adds a comma after the array, and ToProperty adds nothing more.
            return _value + "],";
        }

        /// <summary>
        /// Froms the list.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        private static string FromList(List<MRule> input)
        {
            if (input.Count == 0)
            {
                return string.Empty;
            }

            string _value = "[";
            for (int i = 0; i < input.Count; i++)
            {
                _value += "{";
                _value += ToField("name", input[i]._name);
                _value += ToField("type", input[i]._type.ToString());
                _value += ToField("value", input[i]._value.ToString(CultureInfo.InvariantCulture));
                if (input.Count - 1 == i)
                {
                    _value += "}";
                }
                else
                {
                    _value += "},";
                }
            }

            return _value + "],";
        }

        /// <summary>
        /// Converts to field.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string ToField(string property, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            string _prop = "\"" + property + "\"";
            // Values are put between quotes as they are: the mission reader takes a quoted text
            // as it stands, up to the next quote, and unescapes nothing.
            string _value = ":\"" + value + "\",\n";
            return _prop + _value;
        }

        /// <summary>
        /// Converts to property.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string ToProperty(string property, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // The value is inserted raw, so the caller supplies any quotes, brackets or braces.
            return "\"" + property + "\":" + value;
        }

        /// <summary>
        /// Converts to propertyandcomma.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string ToPropertyAndDot(string property, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // Same as ToProperty but ends with ",\n" so the next part starts a new line.
            return "\"" + property + "\":" + value + ",\n";
        }

        /// <summary>
        /// Converts to value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>System.String.</returns>
        public static string ToValue(string value)
        {
            return "\"" + value + "\"";
        }

        /// <summary>
        /// Converts to array.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        public static string ToArray(string input)
        {
            return "[\n" + input + "],";
        }

        /// <summary>
        /// Converts to object.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        public static string ToObject(string input)
        {
            // Unlike ToObjectCut, an empty input gives nothing instead of "{\n},\n".
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }
            return "{\n" + input + "},\n";
        }

        /// <summary>
        /// Converts to objectcut.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>System.String.</returns>
        public static string ToObjectCut(string input)
        {
            return "{\n" + input + "},\n";
        }

        /// <summary>
        /// Refreshes the bezier.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="route">The route.</param>
        public static void RefreshBezier(string name, MRouteData route)
        {
            // The controller is looked up once and kept in a static field; after a scene change it
            // can point to a destroyed object, which Unity compares as null, so it is looked up
            // again.
            if (_controller == null)
            {
                _controller = GameObject.Find("MISSION_EDITOR") != null ? GameObject.Find("MISSION_EDITOR").GetComponent<MRouteConstructor>() : null;
            }
            var _trans = _controller.transform.Find("Cameras").Find(name);
            if (_trans == null)
            {
                // An unknown camera name leaves the route unchanged.
                return;
            }

            // A camera object without either curve child throws here before the null checks below.
            _camera_position = _trans.Find("CAMERA_POSITION").gameObject;
            _camera_focus = _trans.Find("CAMERA_FOCUS").gameObject;

            _pos = null;
            _foc = null;

            if (_camera_position != null)
            {
                _pos = _camera_position.GetComponent<BezierCurveManager>();
            }

            if (_camera_focus != null)
            {
                _foc = _camera_focus.GetComponent<BezierCurveManager>();
            }

            if (_pos && _foc)
            {
                // Changes the passed route in place, pointing it at the curves' live waypoint
                // lists.
                route._name = name;
                route._bezierp = _pos.bezier.waypointList;
                route._bezierr = _foc.bezier.waypointList;
            }

        }

    }
}
