using System.Windows;

namespace ICA
{
    //The options: Window1 reads the two check boxes once OK is pressed.
    public partial class Window3 : Window
    {
        public Window3()
        {
            InitializeComponent();
        }

        private void okbutton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
