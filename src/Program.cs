/*
 * Starts a Windows Forms message loop on an STA thread, showing one Form1.
 */
using System;
using System.Windows.Forms;

namespace AntennaYagi
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
