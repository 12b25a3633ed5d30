namespace RentaDor
{
    // SKELETON: to be filled in by its issue.
    partial class SettingsFrom
    {
        private void InitializeComponent()
        {
        }
    }
}
