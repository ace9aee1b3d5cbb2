/*
 * Declares a result type that exposes its Status and a callback interface that receives one such
 * result.
 */
namespace Com.Google.Android.Gms.Common.Api {
    public interface Result {
        Status getStatus();
    }

    public interface ResultCallback<R> where R:Result {
        void onResult(R arg_Result_1);
    }
}
