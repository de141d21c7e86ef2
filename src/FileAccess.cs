/*
 * Stores a single line of text in a file: writing replaces the file's contents with that line, and
 * reading returns only its first line.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PowerPointCtrl2 {
  class FileAccess {
    private string filepath;

    public FileAccess() {
      this.filepath = "\\discoveryServiceUrl.txt";
    }

    public FileAccess(string filepath) {
      this.filepath = filepath;
    }

    public bool Exists() {
      return File.Exists(this.filepath);
    }

    public bool WriteLineAndClose(string txt) {
      try {
        StreamWriter sw = new StreamWriter(this.filepath);
        sw.WriteLine(txt);
        sw.Close();
        return true;
      } catch (Exception exc) {
        MessageBox.Show("Exception in FileAccess write: " + exc.Message);
        return false;
      }
    }

    public String ReadLineAndClose() {
      try {
        StreamReader sr = new StreamReader(this.filepath);
        String returnString = sr.ReadLine();
        sr.Close();
        return returnString;
      } catch (Exception exc) {
        MessageBox.Show("Exception in FileAccess read: " + exc.Message);
        // An empty file also yields null from ReadLine, so both cases look the same to callers;
        // Form1 then keeps its default URL.
        return null;
      }
    }
  }
}
