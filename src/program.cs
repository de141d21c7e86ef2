/*
 * Runs Form1's message loop and returns once the form is closed.
 */
using System;
using System.Windows.Forms;

namespace PowerPointCtrl2 {
  static class Program {
    [MTAThread]
    static void Main() {
      Application.Run(new Form1());
    }
  }
}
