using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace MoveWindow
{
    class Program
    {
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        static void Main(string[] args)
        {
            
            // args[0] is read unchecked, so running with no arguments throws.
            if(args[0] == "close")
            {
                var p = getProcess();
                p?.Kill();
            } else if(args[0] == "bounds"){
                var screens = Screen.AllScreens;
                string xs = "";
                foreach(var screen in screens)
                {
                    // Centre is left edge plus half the width, e.g. X 1920 and Width 1280 give
                    // 2560.
                    xs = xs + (screen.Bounds.X + screen.Bounds.Width / 2).ToString() + ",";
                }
                // Drops the trailing comma; with no screens the string is empty and Substring(0,
                // -1) throws.
                xs = xs.Substring(0, xs.Length - 1);
                Console.Write(xs);
                
            } else
            {
                Move(Int32.Parse(args[0]), Int32.Parse(args[1]));
            }
            
        } //main

        public static void Move(int x, int y)
        {
            IntPtr windowHandle = getHwnd();
            
            // MainWindowHandle is zero when no process matched or the match has no main window, so
            // nothing is moved.
            if (windowHandle != IntPtr.Zero)
            {

                Console.WriteLine(windowHandle.ToString());

                MoveWindow(windowHandle, x, y, 500, 500, true);

            }
        }

  
        //find process
        public static IntPtr getHwnd()
        {
            IntPtr h = new IntPtr();
            Process[] processes = Process.GetProcesses();
            foreach (Process proc in processes)
            {
                // IndexOf == 0 is a prefix match, so any process whose name starts with "mpc"
                // counts; when several match, the last one enumerated with a main window wins.
                if (proc.ProcessName.IndexOf("mpc") == 0 && proc.MainWindowHandle != IntPtr.Zero)
                    h= proc.MainWindowHandle;
            }

            return h;
        } //getHwnd

        public static Process getProcess()
        {
            Process[] processes = Process.GetProcesses();
            foreach (Process proc in processes)
            {
                if (proc.ProcessName.IndexOf("mpc") == 0)
                    return proc;
            }


            // With no matching process this returns null, and close does nothing.
            return null;
        } //getProcess


    } //class
} //namespace
