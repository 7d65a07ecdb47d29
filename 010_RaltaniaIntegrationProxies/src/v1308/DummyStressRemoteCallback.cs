/*
 * Empty callback handler used by StressRemoteProxy when no callback is given, so every client it
 * creates has an instance context target.
 */
using Raltania.Integration.Proxies.StressRemote.v1308;

namespace Raltania.Integration.Proxies.v1308
{
    internal class DummyStressRemoteCallback : IStressRemoteCallback
    {
        public void ReceiveStatus(StatusData data)
        {
        }

        public void ReceiveStressData(StressData data)
        {
        }

        public void ReceiveEcg(int channelNo, short[] samples)
        {
        }
    }
}
