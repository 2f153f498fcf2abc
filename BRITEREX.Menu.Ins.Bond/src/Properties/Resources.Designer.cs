namespace BRITEREX.Menu.Ins.Bond.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRITEREX.Menu.Ins.Bond.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string btnA {
            get {
                return ResourceManager.GetString("btnA", resourceCulture);
            }
        }
        
        internal static string btnCancel {
            get {
                return ResourceManager.GetString("btnCancel", resourceCulture);
            }
        }
        
        internal static string Dot3 {
            get {
                return ResourceManager.GetString("Dot3", resourceCulture);
            }
        }
        
        internal static string EmptyText {
            get {
                return ResourceManager.GetString("EmptyText", resourceCulture);
            }
        }
        
        internal static string EntrustDirectionList {
            get {
                return ResourceManager.GetString("EntrustDirectionList", resourceCulture);
            }
        }
        
        internal static string GivePeopleErrorMessage {
            get {
                return ResourceManager.GetString("GivePeopleErrorMessage", resourceCulture);
            }
        }
        
        internal static string HighPriceError {
            get {
                return ResourceManager.GetString("HighPriceError", resourceCulture);
            }
        }
        
        internal static string InsAdminRowCount {
            get {
                return ResourceManager.GetString("InsAdminRowCount", resourceCulture);
            }
        }
        
        internal static string InsCancelColumnInsStatus {
            get {
                return ResourceManager.GetString("InsCancelColumnInsStatus", resourceCulture);
            }
        }
        
        internal static string InsCancelError {
            get {
                return ResourceManager.GetString("InsCancelError", resourceCulture);
            }
        }
        
        internal static string InsCancelStatusError {
            get {
                return ResourceManager.GetString("InsCancelStatusError", resourceCulture);
            }
        }
        
        internal static string InsClose {
            get {
                return ResourceManager.GetString("InsClose", resourceCulture);
            }
        }
        
        internal static string InsModifyBatchError {
            get {
                return ResourceManager.GetString("InsModifyBatchError", resourceCulture);
            }
        }
        
        internal static string InsModifyBusinessError {
            get {
                return ResourceManager.GetString("InsModifyBusinessError", resourceCulture);
            }
        }
        
        internal static string InsModifyInsError {
            get {
                return ResourceManager.GetString("InsModifyInsError", resourceCulture);
            }
        }
        
        internal static string InsModifySelectionError {
            get {
                return ResourceManager.GetString("InsModifySelectionError", resourceCulture);
            }
        }
        
        internal static string InsModifyStatusError {
            get {
                return ResourceManager.GetString("InsModifyStatusError", resourceCulture);
            }
        }
        
        internal static string InsModifyTypeError {
            get {
                return ResourceManager.GetString("InsModifyTypeError", resourceCulture);
            }
        }
        
        internal static string InsStop {
            get {
                return ResourceManager.GetString("InsStop", resourceCulture);
            }
        }
        
        internal static string IsShow {
            get {
                return ResourceManager.GetString("IsShow", resourceCulture);
            }
        }
        
        internal static string ListStockType {
            get {
                return ResourceManager.GetString("ListStockType", resourceCulture);
            }
        }
        
        internal static string LowPriceError {
            get {
                return ResourceManager.GetString("LowPriceError", resourceCulture);
            }
        }
        
        internal static string Market {
            get {
                return ResourceManager.GetString("Market", resourceCulture);
            }
        }
        
        internal static string OrdinaryInsGridCancelColumnNewInsID {
            get {
                return ResourceManager.GetString("OrdinaryInsGridCancelColumnNewInsID", resourceCulture);
            }
        }
        
        internal static string PdGMarketModifyBatchError {
            get {
                return ResourceManager.GetString("PdGMarketModifyBatchError", resourceCulture);
            }
        }
        
        internal static string PriceErrorMessage {
            get {
                return ResourceManager.GetString("PriceErrorMessage", resourceCulture);
            }
        }
        
        internal static string PriceIntervalErrorMessage {
            get {
                return ResourceManager.GetString("PriceIntervalErrorMessage", resourceCulture);
            }
        }
        
        internal static string PriorityHigh {
            get {
                return ResourceManager.GetString("PriorityHigh", resourceCulture);
            }
        }
        
        internal static string PriorityLow {
            get {
                return ResourceManager.GetString("PriorityLow", resourceCulture);
            }
        }
        
        internal static string SotckTypeErrorMessage {
            get {
                return ResourceManager.GetString("SotckTypeErrorMessage", resourceCulture);
            }
        }
    }
}
