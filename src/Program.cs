/*
 * Runs the SalaryTimer form's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace TordaTix.SalaryTimer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new SalaryTimer());
        }
    }
}
