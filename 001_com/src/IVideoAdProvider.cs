/*
 * Video ad provider contract: initialize with an event bus, check readiness, show an ad and toggle
 * logging.
 */
using com.torvinex.eventbus;

public interface IVideoAdProvider
{
	void Initialize(EventBus eventBus);
    bool IsReady();
    void Show();

    void EnableLogging(bool enabled);
}
