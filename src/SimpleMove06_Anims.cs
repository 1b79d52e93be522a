/*
 * Each public method cross-fades to the named animation clip over 0.2 seconds, then sends
 * StartSendingAnim and PlayAnimation with that same clip name to this GameObject's components. The
 * clip names are all lower case, so every name here must exist on the Animation component.
 */
using UnityEngine;


// rajout d envois de message cote serv
public class SimpleMove06_Anims : MonoBehaviour
{

    public void Cercle()
    {
        // CrossFade runs before the messages, so the local clip starts even if a message receiver
        // then fails.
        animation.CrossFade("cercle", 0.2f);
        // By default, SendMessage needs at least one component on this GameObject that handles the
        // method, or Unity logs an error.
        SendMessage("StartSendingAnim");
        // The clip name passed here is the same string given to CrossFade.
        SendMessage("PlayAnimation", "cercle");
    }
    public void Connect()
    {
        animation.CrossFade("connect", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "connect");
    }
    public void Dance1()
    {
        animation.CrossFade("dance1", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "dance1");
    }
    public void Dance2()
    {
        animation.CrossFade("dance2", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "dance2");
    }
    public void Dance3()
    {
        animation.CrossFade("dance3", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "dance3");
    }
    public void DoubleFlip()
    {
        animation.CrossFade("doubleflip", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "doubleflip");
    }
    public void Fly()
    {
        animation.CrossFade("fly", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "fly");
    }
    public void FlyIdle()
    {
        animation.CrossFade("flyidle", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "flyidle");
    }
    public void Idle()
    {
        animation.CrossFade("idle", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "idle");
    }
    public void Jump()
    {
        animation.CrossFade("jump", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "jump");
    }
    public void Lotus()
    {
        animation.CrossFade("lotus", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "lotus");
    }
    public void Run()
    {
        animation.CrossFade("run", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "run");
    }
    public void Sit()
    {  print ("Suis dans  function Sit !!!");
        animation.CrossFade("sit", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "sit");
    }
    public void Sleep()
    {
        animation.CrossFade("sleep", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "sleep");
    }
    public void Swim()
    {
        animation.CrossFade("swim", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "swim");
    }
    public void SwimIdle()
    {
        animation.CrossFade("swimidle", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "swimidle");
    }
    public void Transat()
    {
        animation.CrossFade("transat", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "transat");
    }
    public void Turn()
    {
        animation.CrossFade("turn", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "turn");
    }
    public void Walk()
    {
        animation.CrossFade("walk", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "walk");
    }
    public void Wave()
    {
        animation.CrossFade("wave", 0.2f);
        SendMessage("StartSendingAnim");
        SendMessage("PlayAnimation", "wave");
    }
}
