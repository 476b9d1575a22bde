namespace windowinvert.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting only when it has been assigned, and the lists are changed in
            // place: each list is assigned again before a save, so its changes are written.
            SettingsSaving += (sender, e) =>
            {
                foreach (global::System.Configuration.SettingsProperty property in Properties)
                {
                    if (property.PropertyType == typeof(global::System.Collections.Specialized.StringCollection))
                    {
                        this[property.Name] = this[property.Name];
                    }
                }
            };
        }
    }
}
