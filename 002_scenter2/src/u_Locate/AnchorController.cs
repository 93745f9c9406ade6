using MQTTnet;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace s_center2.u_Locate
{
    public class AnchorController
    {
        public static async void CreateOrUpdateAnchor(IMqttClient mqttClient, string topic, Anchor anchor)
        {
            string payload = $"{{\"area\":\"{anchor.area_id}\",\"anchor_id\":\"{anchor.anchor_id}\",\"azimuth_norm\":{anchor.azimuth_norm},\"elevation_norm\":{anchor.elevation_norm},\"x\":{anchor.x},\"y\":{anchor.y},\"z\":{anchor.z}}}";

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
                    await mqttClient.PublishAsync(message);
                }
            }
            catch
            {
            }
        }

        public static async void DeleteAnchorById(IMqttClient mqttClient, string topicPublish, string anchorId)
        {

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
                    await mqttClient.PublishAsync(message);
                }
            }
            catch
            {
            }
            
        }

        public static async Task<List<Anchor>> GetAnchorsToList(IMqttClient mqttClient, string topicPublish)
        {
            List<Anchor> anchorsResult = new List<Anchor>();
            try
            {
                if (mqttClient != null)
                {
                    string payload = "\r\n                    {}";
                    mqttClient.ApplicationMessageReceivedAsync += e =>
                    {
                        var resultDisc = JsonConvert.DeserializeObject<Dictionary<string, Anchor>>(Encoding.UTF8.GetString(e.ApplicationMessage.Payload));

                        anchorsResult = new List<Anchor>(resultDisc.Values);

                        return Task.CompletedTask;
                    };
                    var message = new MqttApplicationMessageBuilder()
                                    .WithTopic(topicPublish)
                                    .WithPayload(payload)
                                    .WithQualityOfServiceLevel(MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce) //设置服务质量
                                    .WithRetainFlag(true) // 设置需要MQTT Server retain
                                    .Build();
                    await mqttClient.PublishAsync(message);
                    await Task.Delay(1000);
                    return anchorsResult;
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
