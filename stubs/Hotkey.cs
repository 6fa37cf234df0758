// Stand-in for the maker's ClassLibrary hotkey classes (not served anywhere). The shell's part,
// global hotkeys, is played by a message filter: a registered key combination pressed in any window
// of this program is delivered through OnHotkey.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ClassLibrary
{
    [Flags]
    public enum ModifierKeys
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4
    }

    public delegate void HotkeyEventHandler(Hotkey hotkey);

    public class Hotkey
    {
        public Hotkey()
        {
        }

        public Hotkey(Keys key, int modifiers)
        {
            MyHotkey = key;
            Modifiers = (ModifierKeys)modifiers;
        }

        public Keys MyHotkey { get; set; }

        public ModifierKeys Modifiers { get; set; }

        public override bool Equals(object obj)
        {
            Hotkey other = obj as Hotkey;
            return other != null && other.MyHotkey == MyHotkey && other.Modifiers == Modifiers;
        }

        public override int GetHashCode()
        {
            return (int)MyHotkey ^ ((int)Modifiers << 16);
        }

        /// <summary>
        /// "Alt+Ctrl+Shift+Key", with only the modifiers that are set.
        /// </summary>
        public override string ToString()
        {
            string text = string.Empty;
            if ((Modifiers & ModifierKeys.Alt) != 0) text += "Alt+";
            if ((Modifiers & ModifierKeys.Control) != 0) text += "Ctrl+";
            if ((Modifiers & ModifierKeys.Shift) != 0) text += "Shift+";
            return text + MyHotkey;
        }
    }

    public class HotkeyUtilities : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        /// <summary>
        /// Not a flags enum, so a combination such as HOTKEYF_CONTROL | HOTKEYF_ALT prints as its
        /// number; the plain names match ModifierKeys, so its text parses back.
        /// </summary>
        public enum KeyFlags
        {
            None = 0,
            Alt = 1,
            Control = 2,
            Shift = 4,
            HOTKEYF_ALT = Alt,
            HOTKEYF_CONTROL = Control
        }

        private readonly List<Hotkey> _registered = new List<Hotkey>();

        public event HotkeyEventHandler OnHotkey;

        /// <summary>
        /// The hotkeys belong to the window of the handle and end with it.
        /// </summary>
        public HotkeyUtilities(IntPtr handle)
        {
            System.Windows.Forms.Application.AddMessageFilter(this);
            Control owner = Control.FromHandle(handle);
            if (owner != null)
                owner.Disposed += (sender, e) => System.Windows.Forms.Application.RemoveMessageFilter(this);
        }

        public void RegisterHotkey(KeyFlags modifiers, Keys key)
        {
            _registered.Add(new Hotkey(key, (int)modifiers));
        }

        public void UnregisterHotkeys()
        {
            _registered.Clear();
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;

            Keys held = Control.ModifierKeys;
            ModifierKeys modifiers = ModifierKeys.None;
            if ((held & Keys.Alt) != 0) modifiers |= ModifierKeys.Alt;
            if ((held & Keys.Control) != 0) modifiers |= ModifierKeys.Control;
            if ((held & Keys.Shift) != 0) modifiers |= ModifierKeys.Shift;

            Hotkey pressed = new Hotkey((Keys)(int)m.WParam & Keys.KeyCode, (int)modifiers);
            if (!_registered.Contains(pressed) || OnHotkey == null) return false;

            OnHotkey(pressed);
            return true;
        }
    }
}
