namespace EhmUpdateReplacer
{
  /// <summary>
  /// The customer's licence information that IDbFunctions.GetCustomerLicenceInfo returns.
  /// </summary>
  public class CustomerInfo
  {
  }
}
