/*
 * Builds the screen for the TDD LTE-Advanced application. The full constructor registers import
 * and export data panels with the save/recall service, hides trace update on the recall panel,
 * creates a view container for each measurement the application offers, and then connects those
 * containers to the display. The views are created before the connect step walks
 * _measurementViews, and each VsaMeasViewContainerEx found there is attached to this view. The
 * frequency and mode setup keys are overridden to open the LTE-Advanced panels.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.AppCommon;
using Agilent.SA.Measurements;
using Agilent.SA.Measurements.VSA.Display;
using Agilent.SA.Measurements.LteAdvCommon;
using Agilent.SA.Measurements.ChannelPower;
using Agilent.SA.Measurements.Sem;
using Agilent.SA.Measurements.Ccdf;
using Agilent.SA.Measurements.Acpr;
using Agilent.SA.Measurements.SpuriousEmission;
using Agilent.SA.Measurements.OccupiedBW;
using Agilent.SA.Measurements.MonitorSpectrum;
using Agilent.SA.Measurements.LteAdvCevm;
using Agilent.SA.Measurements.LteAdvEvm;
using Agilent.SA.Measurements.LtePvT;
using Agilent.SA.Measurements.Waveform;
using Agilent.SA.InstInterfaces;
using System.Windows.Forms;

namespace Agilent.SA.TddLteAdv
{
    /// <summary>
    /// An empty designer category keeps the Visual Studio forms designer from opening this class as
    /// a design surface.
    /// </summary>
    [DesignerCategory("")]
    public class TddLteAdvApplicationView : ApplicationView
    {
        // Required designer variable.
        private Container components;

        /// <summary>
        /// Only sets size and name; with no application there are no panels, views or
        /// registrations.
        /// </summary>
        public TddLteAdvApplicationView()
        {
            InitializeComponent();
        }

        public TddLteAdvApplicationView(InstrumentStyle theStyle, TddLteAdvApplication theApp) : base(theStyle, theApp)
        {
            InitializeComponent();

            // The save/recall service is used through its UI interface so that panels can be
            // registered under theApp.Name for this application.
            ISaveRecallUI recallUI = InstrumentServiceProvider.GetService<ISaveRecallService>() as ISaveRecallUI;

            // The import panel is registered as activation info, so it is built on demand from the
            // app, this view and the CEVM and EVM measurements; the export panel below is built
            // now.
            SoftPanelActivationInfo info = new SoftPanelActivationInfo(typeof(LteAdvImportDataPanelInfo), new object[] { theApp, this, theApp.CevmMeasurement, theApp.EvmMeasurement});
            recallUI.Register(SaveRecallPanelType.ImportData, theApp.Name, info);

            SoftPanel exportPanel = new LteAdvExportDataPanelInfo(DataDictionary, this);
            // The export panel goes into the shared panel provider as well as the save/recall
            // registry, so both can reach the same instance.
            PanelBase.AppPanelProvider.Add(exportPanel);
            recallUI.Register(SaveRecallPanelType.Export, theApp.Name, exportPanel);

            InitializeRecallSoftPanel();

            // Views must exist before ConnectMeasurementToDisplay runs, because that step only
            // connects containers already stored in _measurementViews.
            CreateMeasurementDisplay();
            ConnectMeasurementToDisplay();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TddLteAdvApplicationView
            // 
            this.Size = new System.Drawing.Size(800, 273);
            this.Name = "TddLteAdvApplicationView";
            this.ResumeLayout(false);
        }

        private void CreateMeasurementDisplay()
        {
            // Without an application no measurement can be looked up, so no views are made.
            if (this.Application == null)
            {
                return;
            }
            else
            {
                // Each measurement is fetched by name and skipped when absent, so the view still
                // builds when an application lacks some measurements.
                IMeasurement meas = this.Application.GetMeasurement("CHP");
                if (meas != null)
                {
                    SoftPanelActivationInfo softpanel = LteAdvFreqPanelInfo.CreateActivationInfo(false, true);
                    AddView(meas, typeof(LteAdvChpViewContainer), new object[] { meas, this, softpanel });
                }
                meas = this.Application.GetMeasurement("OBW");
                if (meas != null)
                {
                    // OBW, PST and WAV pass null constructor arguments, unlike the containers that
                    // receive the measurement, this view and a frequency panel.
                    AddView(meas, typeof(TddLteAdvObwViewContainer), null);
                }
                meas = this.Application.GetMeasurement("ACP");
                if (meas != null)
                {
                    var softpanel = LteAdvFreqPanelInfo.CreateActivationInfo(false, true);
                    AddView(meas, typeof(LteAdvTDDAcprViewContainer), new object[] { meas, this, softpanel });
                }
                meas = this.Application.GetMeasurement("PST");
                if (meas != null)
                {
                    AddView(meas, typeof(TddLteAdvCcdfViewContainer), null);
                }
                meas = this.Application.GetMeasurement("SPUR");
                if (meas != null)
                {
                    var softpanel = LteAdvFreqPanelInfo.CreateActivationInfo(false, true);
                    AddView(meas, typeof(McSpurViewContainer), new object[] { meas, this, softpanel });
                }
                meas = this.Application.GetMeasurement("SEM");
                if (meas != null)
                {
                    var softpanel = LteAdvFreqPanelInfo.CreateActivationInfo(false, true);
                    // SEM is the only container here that also receives a MeasMode, set to
                    // LteAdvTdd.
                    AddView(meas, typeof(LteAdvSemViewContainer), new object[] { meas, this, MeasMode.LteAdvTdd, softpanel});
                }
                meas = this.Application.GetMeasurement("MON");
                if (meas != null)
                {
                    // Monitor spectrum is the only measurement here that passes true as the first
                    // flag to its frequency panel.
                    var softpanel = LteAdvFreqPanelInfo.CreateActivationInfo(true, true);
                    AddView(meas, typeof(TddLteAdvMonitorSpecViewContainer), new object[] { meas, this, softpanel });
                }
                meas = this.Application.GetMeasurement("WAV");
                if (meas != null)
                {
                    AddView(meas, typeof(LteAdvWaveformViewContainer), null);
                }

                meas = this.Application.GetMeasurement("PVT");
                if (meas != null)
                {
                    var softpanel = LteAdvFreqPanelInfo.CreateActivationInfo(false, true);
                    AddView(meas, typeof(LteAdvPvTViewContainer), new object[] { meas, this, softpanel });
                }

                meas = this.Application.GetMeasurement("Modulation Analysis");
                if (meas != null)
                {
                    SoftPanelActivationInfo softpanel = LteAdvFreqPanelInfo.CreateActivationInfo(false, true);
                    // Modulation Analysis is added as a ready-made container instance rather than
                    // as a type plus arguments.
                    AddView(meas, new LteAdvEvmViewContainer(meas, this, softpanel));
                }

                meas = this.Application.GetMeasurement("CEVM");
                if (meas != null)
                {
                    var softpanel = LteAdvFreqPanelInfo.CreateActivationInfo(false, true);
                    AddView(meas, typeof(LteAdvCevmViewContainer), new object[] { meas, this, softpanel });
                }
                // Reapplies _currentMeasView, when one is set, once all views are added.
                if (this._currentMeasView != null)
                    ActiveMeasurementView = this._currentMeasView;
            }
        }

        private void ConnectMeasurementToDisplay()
        {
            // We first should reconnect all measurements to screen views.
            if (this.Application == null || this.Application.Measurements == null)
                return;
            // Dictionary values that are not VsaMeasViewContainerEx are skipped by the cast below.
            IDictionaryEnumerator enu = _measurementViews.GetEnumerator();
            while (enu.MoveNext())
            {
                VsaMeasViewContainerEx container = enu.Value as VsaMeasViewContainerEx;
                if (container != null)
                    container.ConnectMeasurementToDisplay(this);
            }
        }

        /// <summary>
        /// Runs after the export panel is added, and works on whatever RecallPanel the provider
        /// holds; when none is found, nothing changes.
        /// </summary>
        private void InitializeRecallSoftPanel()
        {
            // Reset the softpanel, so that it won't show trace update.
            var recallPanel = PanelBase.AppPanelProvider[typeof(RecallPanel)] as RecallPanel;
            if (recallPanel != null)
            {
                recallPanel.TraceUpdateButton.Visible = false;
                recallPanel.HelpContext = 53000;
            }
        }

        protected override void ProcessFrequency()
        {
            // Builds new activation info on each call, with the same flags as most measurement
            // containers, and hands it to the panel base.
            var softpanel = LteAdvFreqPanelInfo.CreateActivationInfo(false, true);
            this.PanelBase.SetContext(softpanel);
        }

        protected override void ProcessModeSetup()
        {
            // Opens the LTE-Advanced mode setup panel in place of the base behaviour.
            this.PanelBase.SetContext(new SoftPanelActivationInfo(typeof(LteAdvModeSetupPanelInfo)));
        }

        /// <summary>
        /// Releases the resources used by the ApplicationView.
        /// </summary>
        /// <param name="disposing">true to dispose of managed and unmanaged resources, false to dispose of unmanaged resources only.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check guards against components never having been created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
