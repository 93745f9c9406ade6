/*
 * Publishes anchor records over MQTT and asks for the full anchor set back. Each of the three
 * static methods builds a retained message with at-least-once delivery on a topic the caller
 * supplies. Create/update sends a JSON object of the anchor's fields, and delete sends the id as a
 * JSON string. The list method publishes a request, then listens on the client's receive event for
 * one second. Exceptions are swallowed and reported as false or null, the same result a null
 * client gives; no topic is subscribed here, so replies arrive only on topics the client already
 * follows.
 */
using MQTTnet;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace s_center2.u_Locate
{
    public class AnchorController
    {
        public static async Task<bool> CreateOrUpdateAnchor(IMqttClient mqttClient, string topic, Anchor anchor)
        {
            // Null area or anchor ids become empty strings, so those keys always appear; the other
            // fields keep their property names as JSON keys.
            string payload = JsonConvert.SerializeObject(new { area = anchor.area_id ?? "", anchor_id = anchor.anchor_id ?? "", anchor.azimuth_norm, anchor.elevation_norm, anchor.x, anchor.y, anchor.z });

            try
            {
                var message = new MqttApplicationMessageBuilder()
                                    .WithTopic(topic)
                                    .WithPayload(payload)
                                    .WithQualityOfServiceLevel(MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce) //设置服务质量
                                    .WithRetainFlag(true) // 设置需要MQTT Server retain
                                    .Build();
                if (mqttClient != null)
                {
                    // The result comes from the publish result's IsSuccess; a broken connection
                    // throws into the catch below and yields false.
                    return (await mqttClient.PublishAsync(message)).IsSuccess;
                }
            }
            catch
            {
            }
            return false;
        }

        public static async Task<bool> DeleteAnchorById(IMqttClient mqttClient, string topicPublish, string anchorId)
        {

            // Serializing a bare string gives a quoted JSON string, so the id A1 is sent as "A1"
            // with the quotes.
            string payload = JsonConvert.SerializeObject(anchorId);

            try
            {
                var message = new MqttApplicationMessageBuilder()
                                    .WithTopic(topicPublish)
                                    .WithPayload(payload)
                                    .WithQualityOfServiceLevel(MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce) //设置服务质量
                                    .WithRetainFlag(true) // 设置需要MQTT Server retain
                                    .Build();
                if (mqttClient != null)
                {
                    return (await mqttClient.PublishAsync(message)).IsSuccess;
                }
            }
            catch
            {
            }
            return false;
            
        }

        public static async Task<List<Anchor>> GetAnchorsToList(IMqttClient mqttClient, string topicPublish)
        {
            List<Anchor> anchorsResult = null;
            try
            {
                if (mqttClient != null)
                {
                    // The request body is an empty JSON object preceded by a line break and
                    // spaces.
                    string payload = "\r\n                    {}";
                    // Only an anchor dictionary is taken as the reply; other messages on the client's
                    // topics are skipped.
                    Func<MqttApplicationMessageReceivedEventArgs, Task> received = e =>
                    {
                        try
                        {
                            // Only the dictionary's values are kept and its keys are dropped; a
                            // later matching message within the window replaces the earlier list.
                            var resultDisc = JsonConvert.DeserializeObject<Dictionary<string, Anchor>>(Encoding.UTF8.GetString(e.ApplicationMessage.Payload));

                            if (resultDisc != null)
                                Volatile.Write(ref anchorsResult, new List<Anchor>(resultDisc.Values));
                        }
                        catch (JsonException)
                        {
                        }

                        return Task.CompletedTask;
                    };
                    // The handler is attached before publishing so a quick reply isn't missed; the
                    // finally block detaches it even if the publish throws, so handlers don't pile
                    // up on the client.
                    mqttClient.ApplicationMessageReceivedAsync += received;
                    var message = new MqttApplicationMessageBuilder()
                                    .WithTopic(topicPublish)
                                    .WithPayload(payload)
                                    .WithQualityOfServiceLevel(MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce) //设置服务质量
                                    .WithRetainFlag(true) // 设置需要MQTT Server retain
                                    .Build();
                    try
                    {
                        await mqttClient.PublishAsync(message);
                        // A fixed one-second wait; a reply arriving later is lost, and the
                        // Volatile read below sees what the event thread wrote.
                        await Task.Delay(1000);
                    }
                    finally
                    {
                        mqttClient.ApplicationMessageReceivedAsync -= received;
                    }
                    // No reply within the second gives null, as a failure does, not an empty list.
                    return Volatile.Read(ref anchorsResult);
                }
                else
                {
                    return null;
                }

            }
            catch
            {
                return null;
            }
            

        }
    }
}
