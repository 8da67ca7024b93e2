/*
 * Contract for converting an API object of type T into type U.
 */
namespace FENVITEC.IP.Database.Entities.Consumer
{
    public interface IParse<T,U>
    {
        U APIToEF(T theAPIObject);
    }
}
