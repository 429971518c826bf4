/*
 * Handles each received socket message. It reports the message head to Lua and passes error
 * replies to a Lua error handler. When flag1 is set, it also reads the server time from keep-alive
 * messages. It then hands the notification to the base processing.
 */
using UnityEngine;

public class ReceiveSocketDataMediator : SandyCommand
{
    public static bool flag1;

    public ReceiveSocketDataMediator()
    {

    }

    public override void receiveDataFromSocketEvent(Notification noti, bool isMain)
    {
        SandySocketReceiveDataProxy receiveData = noti.getBody() as SandySocketReceiveDataProxy;

        int msgHead = receiveData.getMsgHead();
        //网络调度-接收消息后
        SandyCallLuaTool.callLua("WeakNetworkMsgManager.csReceiveMsg", msgHead, SceneEnum.scene0);

        if (receiveData.isErrorCode()) {

            SandyCallLuaTool.callLua("SocketErrorCommand.error", receiveData, SceneEnum.scene0);
        }


        if (ReceiveSocketDataMediator.flag1) {
            if (receiveData.getMsgHead() == ServerInterface.keeyConnectMsg) {

                // Items 0-3 are the header (three shorts and a byte); the time is item 4.
                if (receiveData.getItemData(4) != null) {

                    // The cast unboxes the item, so item 4 must hold a boxed long; the server
                    // clock then starts from it.
                    SandyTimeUtils.serverTime = (long)receiveData.getItemData(4);

                    TimeManager.Instance().startServerTime();
                }
            }
        }

        // Runs for every message, including error replies and keep-alive messages.
        processorSocketData(noti);
    }
}
