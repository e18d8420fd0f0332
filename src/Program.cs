using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using EhmUpdateReplacer.ReplacerLogic;
using EhmUpdateReplacer.UI.Wizard;

namespace EhmUpdateReplacer
{
  /// <summary>
  /// The start: the wizard on the installation folder that App.config's InstallFolder names, with the
  /// ehmUpdateService.exe beside this program as the new file and EhmUpdateReplacer.log as the main log.
  /// </summary>
  static class Program
  {
    [STAThread]
    static void Main()
    {
      string folder = AppDomain.CurrentDomain.BaseDirectory;
      var replacer = new Replacer( ConfigurationManager.AppSettings["InstallFolder"], Path.Combine( folder, "ehmUpdateService.exe" ) );
      Application.EnableVisualStyles();
      Application.Run( new UpdateReplacerWizard( replacer, new FileLog( Path.Combine( folder, "EhmUpdateReplacer.log" ) ) ) );
    }
  }
}
