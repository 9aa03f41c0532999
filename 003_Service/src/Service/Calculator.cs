/*
 * Exposes addition of two doubles through the ServiceInterface base type.
 */
using ServiceInterface;

namespace Service
{
    public class Calculator : ServiceInterface.ServiceInterface
    {
        public double Add(double x, double y)
        {
            // Overflow yields infinity; any NaN input yields NaN.
            return x + y;
        }
    }
}
