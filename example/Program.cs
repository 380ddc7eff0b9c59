/*
 * Runs a desktop window hosting the LTE-Advanced TDD application view beside its panel area, with
 * a bottom toolstrip standing in for instrument keys. Each button either forwards a hard key to
 * the view or shows a panel in the panel area. The import and export panels are looked up in the
 * save-recall service at click time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.SA.AppCommon;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;
using Agilent.SA.TddLteAdv;

namespace Agilent.SA.Example
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var app = new TddLteAdvApplication();
            var view = new TddLteAdvApplicationView(new InstrumentStyle(), app);
            var recallUI = (ISaveRecallUI)InstrumentServiceProvider.GetService<ISaveRecallService>();
            var keys = new ToolStrip { Dock = DockStyle.Bottom };
            keys.Items.Add("FREQ", null, (sender, e) => view.ProcessHardKey(HardKey.Frequency));
            keys.Items.Add("Mode Setup", null, (sender, e) => view.ProcessHardKey(HardKey.ModeSetup));
            keys.Items.Add("Recall", null, (sender, e) => view.PanelBase.Show(view.PanelBase.AppPanelProvider[typeof(RecallPanel)]));
            keys.Items.Add("Import Data", null, (sender, e) => view.PanelBase.Show(recallUI.GetPanel(SaveRecallPanelType.ImportData, app.Name)));
            keys.Items.Add("Export Data", null, (sender, e) => view.PanelBase.Show(recallUI.GetPanel(SaveRecallPanelType.Export, app.Name)));
            var form = new Form { Text = app.Name, Size = new Size(1000, 400) };
            view.Dock = DockStyle.Fill;
            view.PanelBase.Dock = DockStyle.Right;
            // WinForms docks controls from the last one added backward, so the toolstrip and the
            // right-hand panel claim their edges before the view fills what remains.
            form.Controls.Add(view);
            form.Controls.Add(view.PanelBase);
            form.Controls.Add(keys);
            System.Windows.Forms.Application.Run(form);
        }
    }
}
