/*
 * Turns an OtherDevice value into display text by passing a per-device key to
 * Translator.gettextTranslate, and falls back to an untranslated value from fa.fk.cE() for any
 * device not listed. The single instance is created when the type is initialised, and get() only
 * returns it; getDeviceText is static and needs no instance.
 */
using SapsCommonResources;

namespace ObsaVex
{
    public class OtherDeviceManager
    {
        public static OtherDeviceManager get()
        {
            return sOtherDeviceManager;
        }

        static public string getDeviceText(OtherDevice device)
        {
            switch (device)
            {
                case OtherDevice.DeviceTubeHolder:
                    return Translator.gettextTranslate(fa.fk.ca(), false); 
                case OtherDevice.DeviceMagillForceps:
                    return Translator.gettextTranslate(fa.fk.cB(), false);
                case OtherDevice.DeviceSuction:
                    return Translator.gettextTranslate(fa.fk.cb(), false);
                case OtherDevice.DeviceNasogastricTube:
                    return Translator.gettextTranslate(fa.fk.cC(), false);
                case OtherDevice.DeviceOrogastricTube:
                    return Translator.gettextTranslate(fa.fk.cc(), false);
                case OtherDevice.DeviceForeignBody:
                    return Translator.gettextTranslate(fa.fk.cD(), false);
                case OtherDevice.DeviceIncentiveSpirometer:
                    return Translator.gettextTranslate(fa.fk.cd(), false);
                default:
                    return fa.fk.cE();
            }
        }

        private static readonly OtherDeviceManager sOtherDeviceManager = new OtherDeviceManager();

    }
}
