// Stand-in for the host's measurement display libraries.
using System.Collections;
using System.Windows.Forms;
using Agilent.SA.Application;
using Agilent.SA.Application.Controls;
using Agilent.SA.Measurements.VSA.Display;

namespace Agilent.SA.Measurements
{
    public interface IMeasurement
    {
        string Name { get; }
    }

    public class Measurement : IMeasurement
    {
        public Measurement(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }

    public enum MeasMode
    {
        LteAdvTdd
    }

    public class MeasViewContainer : UserControl
    {
        public MeasViewContainer()
        {
        }

        public MeasViewContainer(IMeasurement meas, ApplicationView view, SoftPanelActivationInfo info)
        {
            this.SoftPanel = info;
        }

        public IMeasurement Measurement { get; set; }

        public SoftPanelActivationInfo SoftPanel { get; }
    }
}

namespace Agilent.SA.Measurements.VSA.Display
{
    public class VsaMeasViewContainerEx : MeasViewContainer
    {
        public VsaMeasViewContainerEx(IMeasurement meas, ApplicationView view, SoftPanelActivationInfo info) : base(meas, view, info)
        {
        }

        public ApplicationView ConnectedView { get; private set; }

        public void ConnectMeasurementToDisplay(ApplicationView view)
        {
            this.ConnectedView = view;
        }
    }
}

namespace Agilent.SA.Measurements.LteAdvCommon
{
    public class LteAdvFreqPanelInfo : SoftPanel
    {
        public LteAdvFreqPanelInfo(bool first, bool second)
        {
            this.First = first;
            this.Second = second;
        }

        public bool First { get; }

        public bool Second { get; }

        public static SoftPanelActivationInfo CreateActivationInfo(bool first, bool second)
        {
            return new SoftPanelActivationInfo(typeof(LteAdvFreqPanelInfo), first, second);
        }
    }

    public class LteAdvModeSetupPanelInfo : SoftPanel
    {
    }

    public class LteAdvImportDataPanelInfo : SoftPanel
    {
        public LteAdvImportDataPanelInfo(ApplicationBase theApp, ApplicationView view, IMeasurement cevm, IMeasurement evm)
        {
            this.Cevm = cevm;
            this.Evm = evm;
        }

        public IMeasurement Cevm { get; }

        public IMeasurement Evm { get; }
    }

    public class LteAdvExportDataPanelInfo : SoftPanel
    {
        public LteAdvExportDataPanelInfo(Hashtable data, ApplicationView view)
        {
            this.Data = data;
        }

        public Hashtable Data { get; }
    }
}

namespace Agilent.SA.Measurements.ChannelPower
{
    public class LteAdvChpViewContainer : MeasViewContainer
    {
        public LteAdvChpViewContainer(IMeasurement meas, ApplicationView view, SoftPanelActivationInfo info) : base(meas, view, info)
        {
        }
    }
}

namespace Agilent.SA.Measurements.OccupiedBW
{
    public class TddLteAdvObwViewContainer : MeasViewContainer
    {
    }
}

namespace Agilent.SA.Measurements.Acpr
{
    public class LteAdvTDDAcprViewContainer : MeasViewContainer
    {
        public LteAdvTDDAcprViewContainer(IMeasurement meas, ApplicationView view, SoftPanelActivationInfo info) : base(meas, view, info)
        {
        }
    }
}

namespace Agilent.SA.Measurements.Ccdf
{
    public class TddLteAdvCcdfViewContainer : MeasViewContainer
    {
    }
}

namespace Agilent.SA.Measurements.SpuriousEmission
{
    public class McSpurViewContainer : MeasViewContainer
    {
        public McSpurViewContainer(IMeasurement meas, ApplicationView view, SoftPanelActivationInfo info) : base(meas, view, info)
        {
        }
    }
}

namespace Agilent.SA.Measurements.Sem
{
    public class LteAdvSemViewContainer : MeasViewContainer
    {
        public LteAdvSemViewContainer(IMeasurement meas, ApplicationView view, MeasMode mode, SoftPanelActivationInfo info) : base(meas, view, info)
        {
            this.Mode = mode;
        }

        public MeasMode Mode { get; }
    }
}

namespace Agilent.SA.Measurements.MonitorSpectrum
{
    public class TddLteAdvMonitorSpecViewContainer : MeasViewContainer
    {
        public TddLteAdvMonitorSpecViewContainer(IMeasurement meas, ApplicationView view, SoftPanelActivationInfo info) : base(meas, view, info)
        {
        }
    }
}

namespace Agilent.SA.Measurements.Waveform
{
    public class LteAdvWaveformViewContainer : MeasViewContainer
    {
    }
}

namespace Agilent.SA.Measurements.LtePvT
{
    public class LteAdvPvTViewContainer : MeasViewContainer
    {
        public LteAdvPvTViewContainer(IMeasurement meas, ApplicationView view, SoftPanelActivationInfo info) : base(meas, view, info)
        {
        }
    }
}

namespace Agilent.SA.Measurements.LteAdvEvm
{
    public class LteAdvEvmViewContainer : VsaMeasViewContainerEx
    {
        public LteAdvEvmViewContainer(IMeasurement meas, ApplicationView view, SoftPanelActivationInfo info) : base(meas, view, info)
        {
        }
    }
}

namespace Agilent.SA.Measurements.LteAdvCevm
{
    public class LteAdvCevmViewContainer : VsaMeasViewContainerEx
    {
        public LteAdvCevmViewContainer(IMeasurement meas, ApplicationView view, SoftPanelActivationInfo info) : base(meas, view, info)
        {
        }
    }
}
