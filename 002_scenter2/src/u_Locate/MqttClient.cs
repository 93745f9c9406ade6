/*
 * Holds the one broker client a Locate uses for its whole life. ConnectClientAsync connects it
 * and hands it back, or null when the broker cannot be reached, and Disconnect drops the
 * subscriptions and the link again.
 */
using MQTTnet;
using System.Threading;
using System.Threading.Tasks;

namespace s_center2.u_Locate
{
    public class MqttClient
    {
        /// <summary>
        /// Created once here and never replaced.
        /// </summary>
        public IMqttClient Client { get; } = new MqttClientFactory().CreateMqttClient();

        /// <summary>
        /// One connect at a time: a second caller waits for the pending connect and then finds the
        /// client connected instead of starting another connect on the same client.
        /// </summary>
        private readonly SemaphoreSlim connecting = new(1, 1);

        /// <summary>
        /// Returns the same client once it is connected, or null when the connect failed.
        /// </summary>
        public async Task<IMqttClient> ConnectClientAsync(IMqttClient client, MqttClientOptions options)
        {
            await connecting.WaitAsync();
            try
            {
                if (!client.IsConnected)
                    await client.ConnectAsync(options);
                return client.IsConnected ? client : null;
            }
            catch
            {
                return null;
            }
            finally
            {
                connecting.Release();
            }
        }

        /// <summary>
        /// Unsubscribes the topics and disconnects, and returns when both are done. A client that is
        /// not connected throws, which the caller catches.
        /// </summary>
        public static void Disconnect(IMqttClient client, params string[] topics)
        {
            Task.Run(async () =>
            {
                var unsubscribe = new MqttClientUnsubscribeOptionsBuilder();
                foreach (var topic in topics)
                    unsubscribe.WithTopicFilter(topic);
                await client.UnsubscribeAsync(unsubscribe.Build());
                await client.DisconnectAsync();
            }).GetAwaiter().GetResult();
        }
    }
}
