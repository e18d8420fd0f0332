// Stand-in for the installed application's update service: it does nothing, only its file version counts.
namespace EhmUpdateService
{
  static class Program
  {
    static void Main()
    {
    }
  }
}
