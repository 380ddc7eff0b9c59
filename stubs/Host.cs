// Stand-in for the host's application framework.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.SA.AppCommon;
using Agilent.SA.Application.Controls;
using Agilent.SA.Measurements;

namespace Agilent.SA.Application
{
    public class InstrumentStyle
    {
    }

    public enum HardKey
    {
        Frequency,
        ModeSetup
    }

    public class ApplicationBase
    {
        public ApplicationBase(string name)
        {
            this.Name = name;
        }

        public string Name { get; }

        public List<IMeasurement> Measurements { get; } = new List<IMeasurement>();

        public IMeasurement CurrentMeasurement { get; set; }

        public IMeasurement GetMeasurement(string name)
        {
            return this.Measurements.Find(meas => meas.Name == name);
        }
    }

    public class ApplicationView : UserControl
    {
        protected Hashtable _measurementViews = new Hashtable();
        protected MeasViewContainer _currentMeasView;

        public ApplicationView()
        {
        }

        public ApplicationView(InstrumentStyle theStyle, ApplicationBase theApp)
        {
            this.Application = theApp;
        }

        public ApplicationBase Application { get; }

        public PanelBase PanelBase { get; } = new PanelBase();

        public Hashtable DataDictionary { get; } = new Hashtable();

        public MeasViewContainer ActiveMeasurementView
        {
            get { return this.Controls[0] as MeasViewContainer; }
            set { value.BringToFront(); }
        }

        protected void AddView(IMeasurement meas, Type type, object[] args)
        {
            AddView(meas, (MeasViewContainer)Activator.CreateInstance(type, args));
        }

        protected void AddView(IMeasurement meas, MeasViewContainer container)
        {
            container.Measurement = meas;
            container.Dock = DockStyle.Fill;
            container.Controls.Add(new Label { Text = meas.Name, Dock = DockStyle.Top });
            this.Controls.Add(container);
            this._measurementViews[meas] = container;
            if (meas == this.Application.CurrentMeasurement)
                this._currentMeasView = container;
        }

        public void ProcessHardKey(HardKey key)
        {
            if (key == HardKey.Frequency)
                ProcessFrequency();
            else
                ProcessModeSetup();
        }

        protected virtual void ProcessFrequency()
        {
        }

        protected virtual void ProcessModeSetup()
        {
        }
    }
}

namespace Agilent.SA.Application.Controls
{
    public class SoftPanel : UserControl
    {
        public SoftPanel()
        {
            this.Controls.Add(new Label { Text = GetType().Name, Dock = DockStyle.Top });
        }
    }

    public class SoftPanelActivationInfo
    {
        public SoftPanelActivationInfo(Type panelType, params object[] args)
        {
            this.PanelType = panelType;
            this.Args = args;
        }

        public Type PanelType { get; }

        public object[] Args { get; }

        public SoftPanel CreatePanel()
        {
            return (SoftPanel)Activator.CreateInstance(this.PanelType, this.Args);
        }
    }

    public class AppPanelProvider : List<SoftPanel>
    {
        public SoftPanel this[Type type]
        {
            get { return Find(panel => panel.GetType() == type); }
        }
    }

    public class PanelBase : Panel
    {
        public PanelBase()
        {
            this.AppPanelProvider.Add(new RecallPanel());
        }

        public AppPanelProvider AppPanelProvider { get; } = new AppPanelProvider();

        public SoftPanel Current { get; private set; }

        public void SetContext(SoftPanelActivationInfo info)
        {
            Show(info.CreatePanel());
        }

        public void Show(SoftPanel panel)
        {
            this.Controls.Clear();
            panel.Dock = DockStyle.Fill;
            this.Controls.Add(panel);
            this.Current = panel;
        }
    }

    public class RecallPanel : SoftPanel
    {
        public RecallPanel()
        {
            this.Controls.Add(this.TraceUpdateButton);
        }

        public Button TraceUpdateButton { get; } = new Button { Text = "Trace Update", Dock = DockStyle.Top };

        public int HelpContext { get; set; }
    }
}

namespace Agilent.SA.AppCommon
{
    public enum SaveRecallPanelType
    {
        ImportData,
        Export
    }

    public interface ISaveRecallService
    {
    }

    public interface ISaveRecallUI
    {
        void Register(SaveRecallPanelType type, string appName, object panel);

        SoftPanel GetPanel(SaveRecallPanelType type, string appName);
    }

    public class SaveRecallService : ISaveRecallService, ISaveRecallUI
    {
        private Hashtable _panels = new Hashtable();

        public void Register(SaveRecallPanelType type, string appName, object panel)
        {
            this._panels[type + "/" + appName] = panel;
        }

        public SoftPanel GetPanel(SaveRecallPanelType type, string appName)
        {
            object panel = this._panels[type + "/" + appName];
            return panel is SoftPanelActivationInfo info ? info.CreatePanel() : panel as SoftPanel;
        }
    }
}

namespace Agilent.SA.InstInterfaces
{
    public static class InstrumentServiceProvider
    {
        private static readonly SaveRecallService _saveRecallService = new SaveRecallService();

        public static T GetService<T>()
        {
            return (T)(object)_saveRecallService;
        }
    }
}
