/*
 * WCF service contract exposing a payment operation and a parameterless identification operation.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace POS.Bitel
{
    [ServiceContract]
    public interface ISKUPNetAPI
    {
        /// <summary>
        /// Wykonanie platnosci
        /// </summary>
        [OperationContract]
        [WebInvoke]
        PaymentResponse payment(PaymentRequest request);

        /// <summary>
        /// Uses a fixed SOAP action instead of the one derived from the contract.
        /// </summary>
        [OperationContract(Action = "http://172.31.31.19:8000/identification")]
        [WebInvoke]
        IdentificationResponse identification();
    }
}
