using System.Windows;

namespace GarraVex;

public partial class App : Application
{
}
