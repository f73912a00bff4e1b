// Stand-in for the outside maker's registration (licence) wizard, which can't be had here.
// It accepts no licence and writes nothing anywhere.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_7_3628_14
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            Form form = new Form { Text = "Registration" };
            TextBox licence = new TextBox { Multiline = true, Dock = DockStyle.Fill };
            Button register = new Button { Text = "Register", Dock = DockStyle.Bottom };
            register.Click += (sender, e) => MessageBox.Show(form, "The licence was not accepted.", "Registration");
            form.Controls.Add(licence);
            form.Controls.Add(register);
            Application.Run(form);
        }
    }
}
