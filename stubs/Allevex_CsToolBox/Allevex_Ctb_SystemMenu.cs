// Stand-in for the maker's toolbox library (Allevex_CsToolBox): the window's system menu.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Allevex_CsToolBox
{
    public class Allevex_Ctb_SystemMenu
    {
        public delegate void CommandHandler();

        private const Int32 WM_SYSCOMMAND = 0x0112;
        private const UInt32 MF_STRING = 0x0000;
        private const UInt32 MF_SEPARATOR = 0x0800;

        /// <summary>
        /// Command ids are multiples of 16 (0x1000, 0x1010, ...), because Windows uses the low
        /// four bits of a WM_SYSCOMMAND wParam itself and they are masked off before comparing.
        /// They stay well below the SC_* range, which starts at 0xF000.
        /// </summary>
        private const Int32 FirstCommandId = 0x1000;
        private const Int32 CommandIdStep = 0x10;

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern bool AppendMenu(IntPtr hMenu, UInt32 uFlags, UIntPtr uIDNewItem, string lpNewItem);

        private readonly Dictionary<Int32, CommandHandler> _Commands = new Dictionary<Int32, CommandHandler>();
        private readonly IntPtr _NativeMenu = IntPtr.Zero;
        private readonly ContextMenu _ContextMenu;
        private Int32 _NextCommandId = FirstCommandId;

        /// <summary>
        /// On Windows the commands go to the window's native system menu. Elsewhere (Mono on
        /// X11 has neither a system menu nor user32) they go to the form's context menu, which
        /// opens on a right-click on the form's background.
        /// </summary>
        public Allevex_Ctb_SystemMenu(Form form)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                _NativeMenu = GetSystemMenu(form.Handle, false);
            }
            else
            {
                if (form.ContextMenu == null)
                {
                    form.ContextMenu = new ContextMenu();
                }
                _ContextMenu = form.ContextMenu;
            }
        }

        public void AddCommand(string text, CommandHandler command, bool separatorBefore)
        {
            Int32 commandId = _NextCommandId;
            _NextCommandId += CommandIdStep;
            _Commands[commandId] = command;

            if (_NativeMenu != IntPtr.Zero)
            {
                if (separatorBefore) AppendMenu(_NativeMenu, MF_SEPARATOR, UIntPtr.Zero, null);
                AppendMenu(_NativeMenu, MF_STRING, (UIntPtr)(UInt32)commandId, text);
            }
            else if (_ContextMenu != null)
            {
                // A separator goes only between commands; a context menu has no items of its own.
                if (separatorBefore && _ContextMenu.MenuItems.Count > 0) _ContextMenu.MenuItems.Add("-");
                _ContextMenu.MenuItems.Add(text, delegate { command(); });
            }
        }

        /// <summary>
        /// Runs the command whose id a WM_SYSCOMMAND carries; any other message is ignored.
        /// </summary>
        public void HandleMessage(ref Message msg)
        {
            CommandHandler command;
            if (msg.Msg == WM_SYSCOMMAND
                && _Commands.TryGetValue((Int32)(msg.WParam.ToInt64() & 0xFFF0), out command))
            {
                command();
            }
        }
    }
}
