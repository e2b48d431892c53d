using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Tordatia.GDPictureLibraryWrapper.ServiceReference1 {
    using System.Xml.Serialization;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticationMode", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebService.Data")]
    public enum AuthenticationMode : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebAuthentication = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MSOAuthentication = 2,
    }
    


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BarcodeInputMode", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebService.Da" +
        "ta.Graphics")]
    public enum BarcodeInputMode : int {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Binary = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlphaNumeric = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Numeric = 1,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BarcodeTextLocation", Namespace="http://schemas.datacontract.org/2004/07/Tordatia.DocumentConverter.WebService.Da" +
        "ta.Graphics")]
    public enum BarcodeTextLocation : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bottom = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Top = 2,
    }
}
