using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;

namespace DışServisEntegrasyonu.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("http://vehiclescale.example/Common/Process/Action.svc/VehicleScale")]
        public string DışServisEntegrasyonu_Lorvilio_ExternalService_VehicleScaleOut_VehicleScaleOut
        {
            get
            {
                return (string)this["DışServisEntegrasyonu_Lorvilio_ExternalService_VehicleScaleOut_VehicleScaleOut"];
            }
        }
    }
}
