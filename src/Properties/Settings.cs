/*
 * Subscribes to SettingsSaving in the constructor, so that just before every save each loaded
 * property value is assigned back to itself and is then written out rather than stored empty.
 */
namespace Amazon1.Properties {
    
    
    // このクラスでは設定クラスでの特定のイベントを処理することができます:
    //  SettingsSaving イベントは、設定値が保存される前に発生します。
    internal sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            // Mono の設定プロバイダーは代入されていない値を空で保存するので、読み込んだ値をすべて自分自身に代入する。
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
        }
    }
}
