/*
 * Checks, with xUnit, what building a TddLteAdvApplicationView around a TddLteAdvApplication
 * leaves behind. The tests expect one display per measurement with the expected type and panel
 * arguments, and the current measurement's display active. They also expect the two VSA displays
 * connected, the import and export panels registered with the save-recall service, the recall
 * panel adjusted, and hard keys opening their panels. Displays are found among the view's child
 * controls by measurement name.
 */
using System.Linq;
using System.Windows.Forms;
using Agilent.SA.AppCommon;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Agilent.SA.Measurements.LteAdvCommon;
using Agilent.SA.Measurements.VSA.Display;
using Agilent.SA.Measurements.Sem;
using Xunit;

namespace Agilent.SA.TddLteAdv.Tests
{
    public class TddLteAdvApplicationViewTests
    {
        private static TddLteAdvApplicationView NewView(TddLteAdvApplication app = null)
        {
            return new TddLteAdvApplicationView(new InstrumentStyle(), app ?? new TddLteAdvApplication());
        }

        /// <summary>
        /// SingleOrDefault gives null when no display shows that measurement and throws when two
        /// do, so duplicate displays also fail the test.
        /// </summary>
        private static MeasViewContainer Display(TddLteAdvApplicationView view, string name)
        {
            return view.Controls.OfType<MeasViewContainer>().SingleOrDefault(display => display.Measurement.Name == name);
        }

        [Fact]
        public void EachMeasurementGetsItsDisplay()
        {
            var app = new TddLteAdvApplication();
            var view = NewView(app);
            // Same order as the application's measurement list, so index i pairs a name with its
            // type; for i = 2, ACP must get LteAdvTDDAcprViewContainer.
            string[] types = { "LteAdvChp", "TddLteAdvObw", "LteAdvTDDAcpr", "TddLteAdvCcdf", "McSpur", "LteAdvSem", "TddLteAdvMonitorSpec", "LteAdvWaveform", "LteAdvPvT", "LteAdvEvm", "LteAdvCevm" };
            for (int i = 0; i < types.Length; i++)
            {
                Assert.Equal(types[i] + "ViewContainer", Display(view, app.Measurements[i].Name).GetType().Name);
            }
            Assert.Equal(MeasMode.LteAdvTdd, ((LteAdvSemViewContainer)Display(view, "SEM")).Mode);
            foreach (string name in new string[] { "CHP", "ACP", "SPUR", "SEM", "MON", "PVT", "Modulation Analysis", "CEVM" })
            {
                // The expected arguments are {first, second}: MON gets {true, true}, and every
                // other listed measurement gets {false, true}.
                Assert.Equal(new object[] { name == "MON", true }, Display(view, name).SoftPanel.Args);
            }
            Assert.Null(Display(view, "OBW").SoftPanel);
        }

        [Fact]
        public void AbsentMeasurementGetsNoDisplay()
        {
            var app = new TddLteAdvApplication();
            app.Measurements.Remove(app.GetMeasurement("SEM"));
            var view = NewView(app);
            Assert.Null(Display(view, "SEM"));
            // The parameterless constructor must add no displays at all.
            Assert.Empty(new TddLteAdvApplicationView().Controls);
        }

        [Fact]
        public void CurrentMeasurementDisplayIsActive()
        {
            var app = new TddLteAdvApplication();
            app.CurrentMeasurement = app.GetMeasurement("CEVM");
            var view = NewView(app);
            Assert.Same(Display(view, "CEVM"), view.ActiveMeasurementView);
        }

        [Fact]
        public void VsaDisplaysAreConnectedToTheView()
        {
            var view = NewView();
            // Exactly two displays of the VSA container type must report this same view as
            // connected.
            Assert.Equal(2, view.Controls.OfType<VsaMeasViewContainerEx>().Count(display => display.ConnectedView == view));
        }

        [Fact]
        public void ImportAndExportPanelsAreRegistered()
        {
            var app = new TddLteAdvApplication();
            var view = NewView(app);
            var recallUI = (ISaveRecallUI)InstrumentServiceProvider.GetService<ISaveRecallService>();
            var import = Assert.IsType<LteAdvImportDataPanelInfo>(recallUI.GetPanel(SaveRecallPanelType.ImportData, app.Name));
            Assert.Same(app.GetMeasurement("CEVM"), import.Cevm);
            Assert.Same(app.GetMeasurement("Modulation Analysis"), import.Evm);
            var export = Assert.IsType<LteAdvExportDataPanelInfo>(recallUI.GetPanel(SaveRecallPanelType.Export, app.Name));
            // The export panel must be the same instance that the view's panel provider holds, and
            // it must share the view's data dictionary.
            Assert.Same(view.PanelBase.AppPanelProvider[typeof(LteAdvExportDataPanelInfo)], export);
            Assert.Same(view.DataDictionary, export.Data);
        }

        [Fact]
        public void RecallPanelHidesTraceUpdate()
        {
            var view = NewView();
            var recall = (RecallPanel)view.PanelBase.AppPanelProvider[typeof(RecallPanel)];
            // WinForms reports Visible as false for any control that is not on a shown form, so
            // the panel is shown first to make the assert test the button itself.
            new Form { Controls = { recall } }.Show();
            Assert.False(recall.TraceUpdateButton.Visible);
            Assert.Equal(53000, recall.HelpContext);
        }

        [Fact]
        public void HardKeysShowTheirPanels()
        {
            var view = NewView();
            view.ProcessHardKey(HardKey.Frequency);
            var freq = Assert.IsType<LteAdvFreqPanelInfo>(view.PanelBase.Current);
            Assert.False(freq.First);
            Assert.True(freq.Second);
            view.ProcessHardKey(HardKey.ModeSetup);
            Assert.IsType<LteAdvModeSetupPanelInfo>(view.PanelBase.Current);
        }
    }
}
