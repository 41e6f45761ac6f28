/*
 * Uses reflection to check that each ActiveX wrapper's event multicaster forwards every method of
 * its event interface to the wrapper event of the same name, and that the wrappers throw
 * InvalidActiveXStateException naming the member while no control exists. AssertEventsDelivered
 * subscribes a recording handler to every matching event, calls each interface method with
 * arguments from Argument, and checks one record per call. It then removes the handlers and checks
 * that nothing more arrives. Argument gives ints and strings values that depend on their position,
 * and any other parameter type an Opaque proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using AxWFICALib;
using Xunit;

public class AxWFICALibTests
{
    // The control calls every method of the event interface on the multicaster; each must reach the wrapper's
    // event of the same name once, from the wrapper, with the call's arguments in the event's fields, and
    // nothing may arrive once the handlers are removed.
    static void AssertEventsDelivered(AxHost host, object multicaster, Type events)
    {
        // Holds what each handler saw; it is cleared before every call so that Assert.Single
        // counts only that call's deliveries.
        var fired = new List<(string Name, object Sender, object E)>();
        var handlers = new List<(EventInfo Event, Delegate Handler)>();
        foreach (var method in events.GetMethods())
        {
            var ev = host.GetType().GetEvent(method.Name);
            Assert.True(ev != null, method.Name);
            // Each loop pass has its own method variable, so each handler records the name of its
            // own event.
            var record = new Action<object, object>((s, e) => fired.Add((method.Name, s, e)));
            // Binds the lambda to the event's own handler type, which works because its object
            // parameters accept the wrapper and any reference-type event object.
            var handler = Delegate.CreateDelegate(ev.EventHandlerType, record.Target, record.Method);
            ev.AddEventHandler(host, handler);
            handlers.Add((ev, handler));
        }
        foreach (var method in events.GetMethods())
        {
            // The index is the parameter's position, so (int, string, int) gives 100, "arg1" and
            // 102.
            var args = method.GetParameters().Select((p, i) => Argument(p.ParameterType, i)).ToArray();
            fired.Clear();
            method.Invoke(multicaster, args);
            var (name, sender, e) = Assert.Single(fired);
            Assert.Equal(method.Name, name);
            Assert.Same(host, sender);
            // Relies on the event object's public fields coming back in the order of the call's
            // parameters.
            var fields = e.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.GetValue(e)).ToArray();
            Assert.Equal(args.Length, fields.Length);
            // The static Equals returns true for the same reference before calling any Equals
            // override, so a proxy that is passed through unchanged matches without its throwing
            // Invoke being reached.
            for (int i = 0; i < args.Length; i++)
                Assert.True(Equals(args[i], fields[i]), $"{method.Name} argument {i}");
        }
        // Once every handler is removed, calling each method again must record nothing.
        foreach (var (ev, handler) in handlers)
            ev.RemoveEventHandler(host, handler);
        fired.Clear();
        foreach (var method in events.GetMethods())
            method.Invoke(multicaster, method.GetParameters().Select((p, i) => Argument(p.ParameterType, i)).ToArray());
        Assert.Empty(fired);
    }

    static object Argument(Type type, int index) =>
        type == typeof(int) ? 100 + index
        : type == typeof(string) ? "arg" + index
        : new Opaque(type).GetTransparentProxy();

    /// <summary>
    /// Every call made through the proxy throws NotSupportedException, so the object can only be
    /// passed along and never used. RealProxy accepts only interfaces and MarshalByRefObject types,
    /// so every other parameter type must be one of these.
    /// </summary>
    class Opaque : RealProxy
    {
        public Opaque(Type type) : base(type) { }
        public override IMessage Invoke(IMessage msg) => throw new NotSupportedException();
    }

    [Fact]
    public void ICAClientEventsReachTheirSubscribers()
    {
        using var client = new AxICAClient();
        AssertEventsDelivered(client, new AxICAClientEventMulticaster(client), typeof(WFICALib._IICAClientEvents));
    }

    [Fact]
    public void KeyboardEventsReachTheirSubscribers()
    {
        using var keyboard = new AxKeyboard();
        AssertEventsDelivered(keyboard, new AxKeyboardEventMulticaster(keyboard), typeof(WFICALib._IKeyboardEvents));
    }

    [Fact]
    public void MouseEventsReachTheirSubscribers()
    {
        using var mouse = new AxMouse();
        AssertEventsDelivered(mouse, new AxMouseEventMulticaster(mouse), typeof(WFICALib._IMouseEvents));
    }

    [Fact]
    public void ScreenShotEventsReachTheirSubscribers()
    {
        using var shot = new AxScreenShot();
        AssertEventsDelivered(shot, new AxScreenShotEventMulticaster(shot), typeof(WFICALib._IScreenShotEvents));
    }

    [Fact]
    public void WindowEventsReachTheirSubscribers()
    {
        using var window = new Axwindow();
        AssertEventsDelivered(window, new AxwindowEventMulticaster(window), typeof(WFICALib._IWindowEvents));
    }

    [Fact]
    public void SessionEventsReachTheirSubscribers()
    {
        using var session = new AxSession();
        AssertEventsDelivered(session, new AxSessionEventMulticaster(session), typeof(WFICALib._ISessionEvents));
    }

    /// <summary>
    /// Neither wrapper has created its control, so property reads, property writes, method calls
    /// and the indexer all throw.
    /// </summary>
    [Fact]
    public void WrappersThrowNamingTheMemberBeforeTheControlExists()
    {
        using var client = new AxICAClient();
        using var windows = new AxWindows();
        // Exception.ToString holds both the message and the stack trace, so the member's name may
        // be found in either one.
        Assert.Contains("Address", Assert.Throws<AxHost.InvalidActiveXStateException>(() => client.Address).ToString());
        Assert.Contains("ICAFile", Assert.Throws<AxHost.InvalidActiveXStateException>(() => client.ICAFile = "a.ica").ToString());
        Assert.Contains("Connect", Assert.Throws<AxHost.InvalidActiveXStateException>(() => client.Connect()).ToString());
        Assert.Contains("Item", Assert.Throws<AxHost.InvalidActiveXStateException>(() => windows[0]).ToString());
    }
}
