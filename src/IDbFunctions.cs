/*
 * Declares one lookup returning customer licence information for a connection string.
 */
namespace EhmUpdateReplacer
{
  public interface IDbFunctions
  {
    CustomerInfo GetCustomerLicenceInfo( string connectionString );
  }
}
