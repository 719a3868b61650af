using System.Windows.Forms;
using System.Xml.Serialization;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void checkVatCompletedEventHandler(object sender, checkVatCompletedEventArgs e);

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
public delegate void checkVatApproxCompletedEventHandler(object sender, checkVatApproxCompletedEventArgs e);

/// <remarks/>
public partial class checkVatCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    internal checkVatCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}

/// <remarks/>
public partial class checkVatApproxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    internal checkVatApproxCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
    }
}
