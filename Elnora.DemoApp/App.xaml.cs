using System.Windows;

namespace Elnora.DemoApp
{
    public partial class App : Application
    {
    }
}
