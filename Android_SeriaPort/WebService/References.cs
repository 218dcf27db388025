namespace Android_SeriaPort.WebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public partial class Customer {
        
        private string accountField;
        
        private string cityField;
        
        private string contactField;
        
        private string contactPhoneField;
        
        private System.DateTime createDateField;
        
        private bool createDateFieldSpecified;
        
        private int deviceCountField;
        
        private bool deviceCountFieldSpecified;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private int leveField;
        
        private bool leveFieldSpecified;
        
        private System.DateTime loginDateField;
        
        private bool loginDateFieldSpecified;
        
        private string nameField;
        
        private string passwordField;
        
        private string provinceField;
        
        private System.Nullable<System.DateTime> updateDateField;
        
        private bool updateDateFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string ContactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }
        
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateDateSpecified {
            get {
                return this.createDateFieldSpecified;
            }
            set {
                this.createDateFieldSpecified = value;
            }
        }
        
        public int DeviceCount {
            get {
                return this.deviceCountField;
            }
            set {
                this.deviceCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceCountSpecified {
            get {
                return this.deviceCountFieldSpecified;
            }
            set {
                this.deviceCountFieldSpecified = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        public int Leve {
            get {
                return this.leveField;
            }
            set {
                this.leveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LeveSpecified {
            get {
                return this.leveFieldSpecified;
            }
            set {
                this.leveFieldSpecified = value;
            }
        }
        
        public System.DateTime LoginDate {
            get {
                return this.loginDateField;
            }
            set {
                this.loginDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LoginDateSpecified {
            get {
                return this.loginDateFieldSpecified;
            }
            set {
                this.loginDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Province {
            get {
                return this.provinceField;
            }
            set {
                this.provinceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdateDateSpecified {
            get {
                return this.updateDateFieldSpecified;
            }
            set {
                this.updateDateFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public partial class DeviceLog {
        
        private System.DateTime createDateField;
        
        private bool createDateFieldSpecified;
        
        private string deviceNoField;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private bool isReadField;
        
        private bool isReadFieldSpecified;
        
        private int logColorField;
        
        private bool logColorFieldSpecified;
        
        private string logContentField;
        
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateDateSpecified {
            get {
                return this.createDateFieldSpecified;
            }
            set {
                this.createDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeviceNo {
            get {
                return this.deviceNoField;
            }
            set {
                this.deviceNoField = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        public bool IsRead {
            get {
                return this.isReadField;
            }
            set {
                this.isReadField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsReadSpecified {
            get {
                return this.isReadFieldSpecified;
            }
            set {
                this.isReadFieldSpecified = value;
            }
        }
        
        public int LogColor {
            get {
                return this.logColorField;
            }
            set {
                this.logColorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LogColorSpecified {
            get {
                return this.logColorFieldSpecified;
            }
            set {
                this.logColorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string LogContent {
            get {
                return this.logContentField;
            }
            set {
                this.logContentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Android_Service")]
    public partial class CustomerTotal {
        
        private int deviceCountField;
        
        private bool deviceCountFieldSpecified;
        
        private string[] deviceNoField;
        
        private int recentCellPoliceField;
        
        private bool recentCellPoliceFieldSpecified;
        
        private int recentWarningField;
        
        private bool recentWarningFieldSpecified;
        
        private int useFrequencyField;
        
        private bool useFrequencyFieldSpecified;
        
        private int useTimField;
        
        private bool useTimFieldSpecified;
        
        public int DeviceCount {
            get {
                return this.deviceCountField;
            }
            set {
                this.deviceCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceCountSpecified {
            get {
                return this.deviceCountFieldSpecified;
            }
            set {
                this.deviceCountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public string[] DeviceNo {
            get {
                return this.deviceNoField;
            }
            set {
                this.deviceNoField = value;
            }
        }
        
        public int RecentCellPolice {
            get {
                return this.recentCellPoliceField;
            }
            set {
                this.recentCellPoliceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecentCellPoliceSpecified {
            get {
                return this.recentCellPoliceFieldSpecified;
            }
            set {
                this.recentCellPoliceFieldSpecified = value;
            }
        }
        
        public int RecentWarning {
            get {
                return this.recentWarningField;
            }
            set {
                this.recentWarningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RecentWarningSpecified {
            get {
                return this.recentWarningFieldSpecified;
            }
            set {
                this.recentWarningFieldSpecified = value;
            }
        }
        
        public int UseFrequency {
            get {
                return this.useFrequencyField;
            }
            set {
                this.useFrequencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseFrequencySpecified {
            get {
                return this.useFrequencyFieldSpecified;
            }
            set {
                this.useFrequencyFieldSpecified = value;
            }
        }
        
        public int UseTim {
            get {
                return this.useTimField;
            }
            set {
                this.useTimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseTimSpecified {
            get {
                return this.useTimFieldSpecified;
            }
            set {
                this.useTimFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public partial class DeviceInfo {
        
        private int customerIDField;
        
        private bool customerIDFieldSpecified;
        
        private string customerNameField;
        
        private System.Nullable<int> deviceGlassTypeField;
        
        private bool deviceGlassTypeFieldSpecified;
        
        private string deviceNoField;
        
        private int deviceSatusField;
        
        private bool deviceSatusFieldSpecified;
        
        private string deviceTypeField;
        
        private int deviceUseTotalField;
        
        private bool deviceUseTotalFieldSpecified;
        
        private int deviceUseTotleDateField;
        
        private bool deviceUseTotleDateFieldSpecified;
        
        private string device_CellIdField;
        
        private string device_ICCIDField;
        
        private string device_LacField;
        
        private System.Nullable<System.DateTime> firstStartDateField;
        
        private bool firstStartDateFieldSpecified;
        
        private System.Nullable<System.DateTime> heartTimeField;
        
        private bool heartTimeFieldSpecified;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private System.DateTime lastEndDateField;
        
        private bool lastEndDateFieldSpecified;
        
        private System.DateTime productionDateField;
        
        private bool productionDateFieldSpecified;
        
        private string wGS84_AddressField;
        
        private System.Nullable<double> wGS84_LatField;
        
        private bool wGS84_LatFieldSpecified;
        
        private System.Nullable<double> wGS84_LonField;
        
        private bool wGS84_LonFieldSpecified;
        
        private System.Nullable<double> wGS84_RadiusField;
        
        private bool wGS84_RadiusFieldSpecified;
        
        public int CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerIDSpecified {
            get {
                return this.customerIDFieldSpecified;
            }
            set {
                this.customerIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> DeviceGlassType {
            get {
                return this.deviceGlassTypeField;
            }
            set {
                this.deviceGlassTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceGlassTypeSpecified {
            get {
                return this.deviceGlassTypeFieldSpecified;
            }
            set {
                this.deviceGlassTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeviceNo {
            get {
                return this.deviceNoField;
            }
            set {
                this.deviceNoField = value;
            }
        }
        
        public int DeviceSatus {
            get {
                return this.deviceSatusField;
            }
            set {
                this.deviceSatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceSatusSpecified {
            get {
                return this.deviceSatusFieldSpecified;
            }
            set {
                this.deviceSatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        public int DeviceUseTotal {
            get {
                return this.deviceUseTotalField;
            }
            set {
                this.deviceUseTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceUseTotalSpecified {
            get {
                return this.deviceUseTotalFieldSpecified;
            }
            set {
                this.deviceUseTotalFieldSpecified = value;
            }
        }
        
        public int DeviceUseTotleDate {
            get {
                return this.deviceUseTotleDateField;
            }
            set {
                this.deviceUseTotleDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeviceUseTotleDateSpecified {
            get {
                return this.deviceUseTotleDateFieldSpecified;
            }
            set {
                this.deviceUseTotleDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Device_CellId {
            get {
                return this.device_CellIdField;
            }
            set {
                this.device_CellIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Device_ICCID {
            get {
                return this.device_ICCIDField;
            }
            set {
                this.device_ICCIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Device_Lac {
            get {
                return this.device_LacField;
            }
            set {
                this.device_LacField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> FirstStartDate {
            get {
                return this.firstStartDateField;
            }
            set {
                this.firstStartDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FirstStartDateSpecified {
            get {
                return this.firstStartDateFieldSpecified;
            }
            set {
                this.firstStartDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> HeartTime {
            get {
                return this.heartTimeField;
            }
            set {
                this.heartTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeartTimeSpecified {
            get {
                return this.heartTimeFieldSpecified;
            }
            set {
                this.heartTimeFieldSpecified = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        public System.DateTime LastEndDate {
            get {
                return this.lastEndDateField;
            }
            set {
                this.lastEndDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastEndDateSpecified {
            get {
                return this.lastEndDateFieldSpecified;
            }
            set {
                this.lastEndDateFieldSpecified = value;
            }
        }
        
        public System.DateTime ProductionDate {
            get {
                return this.productionDateField;
            }
            set {
                this.productionDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ProductionDateSpecified {
            get {
                return this.productionDateFieldSpecified;
            }
            set {
                this.productionDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string WGS84_Address {
            get {
                return this.wGS84_AddressField;
            }
            set {
                this.wGS84_AddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> WGS84_Lat {
            get {
                return this.wGS84_LatField;
            }
            set {
                this.wGS84_LatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WGS84_LatSpecified {
            get {
                return this.wGS84_LatFieldSpecified;
            }
            set {
                this.wGS84_LatFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> WGS84_Lon {
            get {
                return this.wGS84_LonField;
            }
            set {
                this.wGS84_LonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WGS84_LonSpecified {
            get {
                return this.wGS84_LonFieldSpecified;
            }
            set {
                this.wGS84_LonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> WGS84_Radius {
            get {
                return this.wGS84_RadiusField;
            }
            set {
                this.wGS84_RadiusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WGS84_RadiusSpecified {
            get {
                return this.wGS84_RadiusFieldSpecified;
            }
            set {
                this.wGS84_RadiusFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/Android_Service.DoMain")]
    public partial class DeviceData {
        
        private double airPressureField;
        
        private bool airPressureFieldSpecified;
        
        private System.DateTime createDateField;
        
        private bool createDateFieldSpecified;
        
        private string deviceNoField;
        
        private string deviceTypeField;
        
        private double focusField;
        
        private bool focusFieldSpecified;
        
        private int idField;
        
        private bool idFieldSpecified;
        
        private int internalHumidityField;
        
        private bool internalHumidityFieldSpecified;
        
        private int internalTemperatureField;
        
        private bool internalTemperatureFieldSpecified;
        
        private bool isAirPressureField;
        
        private bool isAirPressureFieldSpecified;
        
        private bool isCardErrorField;
        
        private bool isCardErrorFieldSpecified;
        
        private bool isDrawerField;
        
        private bool isDrawerFieldSpecified;
        
        private bool isFindAirField;
        
        private bool isFindAirFieldSpecified;
        
        private bool isInternalHumidityField;
        
        private bool isInternalHumidityFieldSpecified;
        
        private bool isInternalTemperatureField;
        
        private bool isInternalTemperatureFieldSpecified;
        
        private int isJuJiaoField;
        
        private bool isJuJiaoFieldSpecified;
        
        private bool isLightField;
        
        private bool isLightFieldSpecified;
        
        private bool isNetWorkField;
        
        private bool isNetWorkFieldSpecified;
        
        private int isQieGeField;
        
        private bool isQieGeFieldSpecified;
        
        private bool isTouchField;
        
        private bool isTouchFieldSpecified;
        
        private int isZunZhiField;
        
        private bool isZunZhiFieldSpecified;
        
        private double jJTemperatureField;
        
        private bool jJTemperatureFieldSpecified;
        
        private int lightTempperatureField;
        
        private bool lightTempperatureFieldSpecified;
        
        private double qGTemperatureField;
        
        private bool qGTemperatureFieldSpecified;
        
        private double zZTemperatureField;
        
        private bool zZTemperatureFieldSpecified;
        
        public double AirPressure {
            get {
                return this.airPressureField;
            }
            set {
                this.airPressureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AirPressureSpecified {
            get {
                return this.airPressureFieldSpecified;
            }
            set {
                this.airPressureFieldSpecified = value;
            }
        }
        
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CreateDateSpecified {
            get {
                return this.createDateFieldSpecified;
            }
            set {
                this.createDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeviceNo {
            get {
                return this.deviceNoField;
            }
            set {
                this.deviceNoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeviceType {
            get {
                return this.deviceTypeField;
            }
            set {
                this.deviceTypeField = value;
            }
        }
        
        public double Focus {
            get {
                return this.focusField;
            }
            set {
                this.focusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FocusSpecified {
            get {
                return this.focusFieldSpecified;
            }
            set {
                this.focusFieldSpecified = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        public int InternalHumidity {
            get {
                return this.internalHumidityField;
            }
            set {
                this.internalHumidityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternalHumiditySpecified {
            get {
                return this.internalHumidityFieldSpecified;
            }
            set {
                this.internalHumidityFieldSpecified = value;
            }
        }
        
        public int InternalTemperature {
            get {
                return this.internalTemperatureField;
            }
            set {
                this.internalTemperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InternalTemperatureSpecified {
            get {
                return this.internalTemperatureFieldSpecified;
            }
            set {
                this.internalTemperatureFieldSpecified = value;
            }
        }
        
        public bool IsAirPressure {
            get {
                return this.isAirPressureField;
            }
            set {
                this.isAirPressureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAirPressureSpecified {
            get {
                return this.isAirPressureFieldSpecified;
            }
            set {
                this.isAirPressureFieldSpecified = value;
            }
        }
        
        public bool IsCardError {
            get {
                return this.isCardErrorField;
            }
            set {
                this.isCardErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCardErrorSpecified {
            get {
                return this.isCardErrorFieldSpecified;
            }
            set {
                this.isCardErrorFieldSpecified = value;
            }
        }
        
        public bool IsDrawer {
            get {
                return this.isDrawerField;
            }
            set {
                this.isDrawerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsDrawerSpecified {
            get {
                return this.isDrawerFieldSpecified;
            }
            set {
                this.isDrawerFieldSpecified = value;
            }
        }
        
        public bool IsFindAir {
            get {
                return this.isFindAirField;
            }
            set {
                this.isFindAirField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsFindAirSpecified {
            get {
                return this.isFindAirFieldSpecified;
            }
            set {
                this.isFindAirFieldSpecified = value;
            }
        }
        
        public bool IsInternalHumidity {
            get {
                return this.isInternalHumidityField;
            }
            set {
                this.isInternalHumidityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsInternalHumiditySpecified {
            get {
                return this.isInternalHumidityFieldSpecified;
            }
            set {
                this.isInternalHumidityFieldSpecified = value;
            }
        }
        
        public bool IsInternalTemperature {
            get {
                return this.isInternalTemperatureField;
            }
            set {
                this.isInternalTemperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsInternalTemperatureSpecified {
            get {
                return this.isInternalTemperatureFieldSpecified;
            }
            set {
                this.isInternalTemperatureFieldSpecified = value;
            }
        }
        
        public int IsJuJiao {
            get {
                return this.isJuJiaoField;
            }
            set {
                this.isJuJiaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsJuJiaoSpecified {
            get {
                return this.isJuJiaoFieldSpecified;
            }
            set {
                this.isJuJiaoFieldSpecified = value;
            }
        }
        
        public bool IsLight {
            get {
                return this.isLightField;
            }
            set {
                this.isLightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsLightSpecified {
            get {
                return this.isLightFieldSpecified;
            }
            set {
                this.isLightFieldSpecified = value;
            }
        }
        
        public bool IsNetWork {
            get {
                return this.isNetWorkField;
            }
            set {
                this.isNetWorkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsNetWorkSpecified {
            get {
                return this.isNetWorkFieldSpecified;
            }
            set {
                this.isNetWorkFieldSpecified = value;
            }
        }
        
        public int IsQieGe {
            get {
                return this.isQieGeField;
            }
            set {
                this.isQieGeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsQieGeSpecified {
            get {
                return this.isQieGeFieldSpecified;
            }
            set {
                this.isQieGeFieldSpecified = value;
            }
        }
        
        public bool IsTouch {
            get {
                return this.isTouchField;
            }
            set {
                this.isTouchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTouchSpecified {
            get {
                return this.isTouchFieldSpecified;
            }
            set {
                this.isTouchFieldSpecified = value;
            }
        }
        
        public int IsZunZhi {
            get {
                return this.isZunZhiField;
            }
            set {
                this.isZunZhiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsZunZhiSpecified {
            get {
                return this.isZunZhiFieldSpecified;
            }
            set {
                this.isZunZhiFieldSpecified = value;
            }
        }
        
        public double JJTemperature {
            get {
                return this.jJTemperatureField;
            }
            set {
                this.jJTemperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool JJTemperatureSpecified {
            get {
                return this.jJTemperatureFieldSpecified;
            }
            set {
                this.jJTemperatureFieldSpecified = value;
            }
        }
        
        public int LightTempperature {
            get {
                return this.lightTempperatureField;
            }
            set {
                this.lightTempperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LightTempperatureSpecified {
            get {
                return this.lightTempperatureFieldSpecified;
            }
            set {
                this.lightTempperatureFieldSpecified = value;
            }
        }
        
        public double QGTemperature {
            get {
                return this.qGTemperatureField;
            }
            set {
                this.qGTemperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool QGTemperatureSpecified {
            get {
                return this.qGTemperatureFieldSpecified;
            }
            set {
                this.qGTemperatureFieldSpecified = value;
            }
        }
        
        public double ZZTemperature {
            get {
                return this.zZTemperatureField;
            }
            set {
                this.zZTemperatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZZTemperatureSpecified {
            get {
                return this.zZTemperatureFieldSpecified;
            }
            set {
                this.zZTemperatureFieldSpecified = value;
            }
        }
    }
}
