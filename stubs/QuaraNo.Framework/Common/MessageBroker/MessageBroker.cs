// Stand-in for QuaraNo.Common (common library): in-process broker that keeps every published message.
namespace QuaraNo.Common.MessageBroker;

public class MessageBroker : IMessageBroker
{
    private readonly List<object> published = [];

    public IReadOnlyList<object> Published
    {
        get { lock (published) return published.ToList(); }
    }

    public void Publish<T>(T message)
    {
        lock (published)
            published.Add(message);
    }
}
