// Stand-in for QuaraNo.Common (common library): publishes messages to whoever listens.
namespace QuaraNo.Common.MessageBroker;

public interface IMessageBroker
{
    void Publish<T>(T message);
}
