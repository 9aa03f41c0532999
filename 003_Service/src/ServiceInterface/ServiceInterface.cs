/*
 * Declares a WCF service contract with one operation adding two doubles.
 */
using System.ServiceModel;

namespace ServiceInterface
{
    [ServiceContract]
    public interface ServiceInterface
    {
        [OperationContract]
        double Add(double x, double y);
    }
}
