using System.Windows;

namespace ICA
{
    public partial class App : Application
    {
    }
}
