// Stand-in for the Lanvirio RIS client: a window that shows that it runs and which version it is.
// stubs/build.sh gives it the deployment server's version (r2ui_version.txt) as its AssemblyVersion.
using System.Reflection;
using System.Windows.Forms;

static class Client
{
    static void Main()
    {
        Form form = new Form { Text = "Lanvirio RIS", Width = 400, Height = 120 };
        form.Controls.Add(new Label { Text = "Lanvirio RIS " + Assembly.GetExecutingAssembly().GetName().Version + " is running.", AutoSize = true });
        Application.Run(form);
    }
}
