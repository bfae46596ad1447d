// Stand-in for the Airpush plug-in's namespace, which the scripts import and do not use.
namespace AirpushSDK {
}
