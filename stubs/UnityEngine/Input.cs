// Stands in for the Unity engine: Input with no device. Keys and the pointer are up unless the Player or a test
// presses them (Input.SetKey, Input.SetMouse); GetKeyDown/Up report the change in the frame after it was made.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Clear = 12,
        Return = 13,
        Pause = 19,
        Escape = 27,
        Space = 32,
        Exclaim = 33,
        DoubleQuote = 34,
        Hash = 35,
        Dollar = 36,
        Percent = 37,
        Ampersand = 38,
        Quote = 39,
        LeftParen = 40,
        RightParen = 41,
        Asterisk = 42,
        Plus = 43,
        Comma = 44,
        Minus = 45,
        Period = 46,
        Slash = 47,
        Alpha0 = 48,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        Alpha4 = 52,
        Alpha5 = 53,
        Alpha6 = 54,
        Alpha7 = 55,
        Alpha8 = 56,
        Alpha9 = 57,
        Colon = 58,
        Semicolon = 59,
        Less = 60,
        Equals = 61,
        Greater = 62,
        Question = 63,
        At = 64,
        LeftBracket = 91,
        Backslash = 92,
        RightBracket = 93,
        Caret = 94,
        Underscore = 95,
        BackQuote = 96,
        A = 97,
        B = 98,
        C = 99,
        D = 100,
        E = 101,
        F = 102,
        G = 103,
        H = 104,
        I = 105,
        J = 106,
        K = 107,
        L = 108,
        M = 109,
        N = 110,
        O = 111,
        P = 112,
        Q = 113,
        R = 114,
        S = 115,
        T = 116,
        U = 117,
        V = 118,
        W = 119,
        X = 120,
        Y = 121,
        Z = 122,
        LeftCurlyBracket = 123,
        Pipe = 124,
        RightCurlyBracket = 125,
        Tilde = 126,
        Delete = 127,
        Keypad0 = 256,
        Keypad1 = 257,
        Keypad2 = 258,
        Keypad3 = 259,
        Keypad4 = 260,
        Keypad5 = 261,
        Keypad6 = 262,
        Keypad7 = 263,
        Keypad8 = 264,
        Keypad9 = 265,
        KeypadPeriod = 266,
        KeypadDivide = 267,
        KeypadMultiply = 268,
        KeypadMinus = 269,
        KeypadPlus = 270,
        KeypadEnter = 271,
        KeypadEquals = 272,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
        Insert = 277,
        Home = 278,
        End = 279,
        PageUp = 280,
        PageDown = 281,
        F1 = 282,
        F2 = 283,
        F3 = 284,
        F4 = 285,
        F5 = 286,
        F6 = 287,
        F7 = 288,
        F8 = 289,
        F9 = 290,
        F10 = 291,
        F11 = 292,
        F12 = 293,
        F13 = 294,
        F14 = 295,
        F15 = 296,
        Numlock = 300,
        CapsLock = 301,
        ScrollLock = 302,
        RightShift = 303,
        LeftShift = 304,
        RightControl = 305,
        LeftControl = 306,
        RightAlt = 307,
        LeftAlt = 308,
        RightCommand = 309,
        RightApple = 309,
        LeftCommand = 310,
        LeftApple = 310,
        LeftWindows = 311,
        RightWindows = 312,
        AltGr = 313,
        Help = 315,
        Print = 316,
        SysReq = 317,
        Break = 318,
        Menu = 319,
        Mouse0 = 323,
        Mouse1 = 324,
        Mouse2 = 325,
        Mouse3 = 326,
        Mouse4 = 327,
        Mouse5 = 328,
        Mouse6 = 329
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Prev = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
        static Vector3 s_MousePosition, s_LastMousePosition, s_MouseDelta;

        // ---- for the Player and the tests ----
        /// <summary>Presses (true) or releases (false) a key; mouse buttons are KeyCode.Mouse0..Mouse6.</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down) s_Held.Add(key); else s_Held.Remove(key);
        }
        /// <summary>Moves the pointer (screen pixels, origin bottom-left).</summary>
        public static void SetMouse(Vector3 position) { s_MousePosition = position; }
        /// <summary>Moves the pointer and presses (true) or releases (false) mouse button 0, 1 or 2.</summary>
        public static void SetMouse(Vector3 position, int button, bool down)
        {
            s_MousePosition = position;
            SetKey(KeyCode.Mouse0 + button, down);
        }

        internal static void BeginFrame()
        {
            s_Down.Clear(); s_Up.Clear();
            foreach (KeyCode k in s_Held) if (!s_Prev.Contains(k)) s_Down.Add(k);
            foreach (KeyCode k in s_Prev) if (!s_Held.Contains(k)) s_Up.Add(k);
            s_Prev.Clear(); s_Prev.UnionWith(s_Held);
            s_MouseDelta = s_MousePosition - s_LastMousePosition;
            s_LastMousePosition = s_MousePosition;
        }

        // the GUI event OnGUI sees in this frame
        internal static Event GuiEvent()
        {
            foreach (KeyCode k in s_Down)
                if (k < KeyCode.Mouse0) return new Event { type = EventType.KeyDown, keyCode = k };
            return new Event { type = EventType.Repaint };
        }

        internal static void Reset()
        {
            s_Held.Clear(); s_Prev.Clear(); s_Down.Clear(); s_Up.Clear();
            s_MousePosition = s_LastMousePosition = s_MouseDelta = Vector3.zero;
        }

        // ---- Unity's API ----
        public static bool GetKey(KeyCode key) => s_Held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_Down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => s_Up.Contains(key);
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
        public static Vector3 mousePosition => s_MousePosition;
        public static bool anyKeyDown => s_Down.Count > 0;

        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                // Axes jump straight to -1, 0 or 1 in this stub, as GetAxisRaw does, unlike
                // Unity's GetAxis, which moves toward the target over several frames by the axis
                // sensitivity and gravity; for example, holding D and LeftArrow together gives 1 -
                // 1 = 0 at once.
                case "Horizontal": return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1f : 0f) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1f : 0f);
                case "Vertical": return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1f : 0f) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1f : 0f);
                case "Mouse X": return s_MouseDelta.x;
                case "Mouse Y": return s_MouseDelta.y;
                // The scroll wheel always reads 0 in this stub, since nothing here sets it, unlike
                // Unity, which reports the wheel's movement in the frame.
                case "Mouse ScrollWheel": return 0f;
            }
            throw new ArgumentException("Input Axis " + axisName + " is not setup.");
        }
    }
}
