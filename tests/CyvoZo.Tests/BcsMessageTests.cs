/*
 * Posts one message with type 2, expects to read it back once with its type, and then expects the
 * shared queue to report empty.
 */
using CyvoZo;
using Xunit;

public class BcsMessageTests
{
    [Fact]
    public void AppShowMessageIsReadBackWithItsTypeThenTheQueueIsEmpty()
    {
        bcs.appShowMessage("hello", 2);
        Assert.True(bcs.appGetMessage(out string msg, out int type));
        Assert.Equal("hello", msg);
        Assert.Equal(2, type);
        Assert.False(bcs.appGetMessage(out msg, out type));
    }
}
