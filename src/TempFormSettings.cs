// TEMPORARY placeholder until SettingsForm is joined as FormSettings; delete with the Compile Remove line.
namespace integritydl { public class FormSettings : System.Windows.Forms.Form { } }
