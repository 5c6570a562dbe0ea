using System.Windows;

namespace ICA
{
    //The custom card: Window1 reads the six slider values once OK is pressed.
    public partial class Window2 : Window
    {
        public Window2()
        {
            InitializeComponent();
        }

        private void okbutton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
