/*
 * Queues game events and delivers them later on Unity's main loop. QueueEvent fills a pooled
 * QueuedEvent and adds it to a locked incoming queue. Each Update moves every queued event into a
 * second queue and dispatches each one to the delegate registered for its type. It then clears the
 * event and returns it to the pool. The listener table and the queues are static, so code can
 * register listeners and queue events without an instance, but events are delivered only while an
 * instance's Update runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Reuses objects first in, first out; when the pool runs empty, Get makes a new T, so the pool
/// grows instead of failing.
/// </summary>
public class ObjectPool<T> where T : new()
{
    private Queue<T> _objectPool;

    public ObjectPool(int initialSize = 0)
    {
        _objectPool = new Queue<T>();
        for (int i = 0; i < initialSize; ++i)
        {
            _objectPool.Enqueue(new T());
        }
    }

    public T Get()
    {
        T t = default(T);

        // Dequeue throws InvalidOperationException on an empty queue, and the catch turns that
        // into a fresh allocation.
        try
        {
            t = _objectPool.Dequeue();
        }
        catch (System.InvalidOperationException)
        {
            t = new T();
        }

        return t;
    }

    /// <summary>
    /// The object is not reset here; ProcessEvents clears an event's fields before it hands the
    /// event back.
    /// </summary>
    public void Release(T obj)
    {
        _objectPool.Enqueue(obj);
    }
}

public class QueuedEventManager : MonoBehaviour
{
    public delegate void OnEvent(QueuedEventType eventType, Dictionary<string, object> args);

    public enum QueuedEventType
    {
        NONE,
        StartGame,
        ChangeGameState,
        StoryCardSet,
        MainTokenCardSet, // this is when we get shown a token like when you buy something
        InventoryTokenCardSet, // this is when we want to get an item from an invetory token
        InventoryTokenCardRemoved,
        CardRotated,
        CardResolutionChosen,
        CardFellOffScreen,
        ContinueButtonClicked,
        Count
    }

    public class QueuedEvent
    {
        public QueuedEventType Type = QueuedEventType.Count;
        public Dictionary<string, object> Arguments;
    }

    public static void AddListener(QueuedEventType eventType, OnEvent callback)
    {
        // Adding the same callback twice makes it run twice for each event.
        if (_listeners.ContainsKey(eventType))
        {
            if (_listeners[eventType] != null)
            {
                _listeners[eventType] += callback;
            }
            else
            {
                _listeners[eventType] = callback;
            }
        }
        else
        {
            _listeners[eventType] = callback;
        }
    }

    public static void RemoveListener(QueuedEventType eventType, OnEvent callback)
    {
        if (_listeners.ContainsKey(eventType))
        {
            // Removing the last callback leaves a null delegate, which DispatchEvent skips and
            // AddListener later replaces.
            _listeners[eventType] -= callback;
        }
    }

    public static void QueueEvent(QueuedEventType eventType)
    {
        QueueEvent(eventType, null);
    }

    /// <summary>
    /// Wraps one pair in a new dictionary, e.g. ("id", 3) reaches listeners as args {id=3}.
    /// </summary>
    public static void QueueEvent(QueuedEventType eventType, string id, object value)
    {
        Dictionary<string, object> args = new Dictionary<string, object>();
        args.Add(id, value);

        QueueEvent(eventType, args);
    }

    public static void QueueEvent(QueuedEventType eventType, Dictionary<string, object> args)
    {
        QueuedEvent queuedEvent = null;
        

        lock (_eventPool)
        {
            queuedEvent = _eventPool.Get();
        }

        // The dictionary is stored by reference, so changes the caller makes before dispatch reach
        // the listeners.
        queuedEvent.Type = eventType;
        queuedEvent.Arguments = args;

        lock(_eventQueue)
        {
            _eventQueue.Enqueue(queuedEvent);
        }
    }

    private static Queue<QueuedEvent> _eventQueue = new Queue<QueuedEvent>();
    private static Queue<QueuedEvent> _processQueue = new Queue<QueuedEvent>();
    private static ObjectPool<QueuedEvent> _eventPool = new ObjectPool<QueuedEvent>(EventPoolInitialSize);
    private static Dictionary<QueuedEventType, OnEvent> _listeners = new Dictionary<QueuedEventType, OnEvent>();

    private static QueuedEventManager _instance = null;

    private const int EventPoolInitialSize = 128;

    public const bool DebugEvents = true;

    /// <summary>
    /// Only the first instance survives across scene loads, so one object drives ProcessEvents.
    /// </summary>
    public void Awake()
    {
        if (_instance != null)
        {
            DestroyImmediate(this);
            return;
        }

        _instance = this;
        DontDestroyOnLoad(this);
    }

    public void Update()
    {
        ProcessEvents();
    }

    private void ProcessEvents()
    {
        // The lock is held only while the events are moved across. Events that listeners queue
        // during dispatch land in _eventQueue and wait for the next Update.
        lock(_eventQueue)
        {
            while (_eventQueue.Count > 0)
            {
                _processQueue.Enqueue(_eventQueue.Dequeue());
            }
        }

        while (_processQueue.Count > 0)
        {
            QueuedEvent queuedEvent = _processQueue.Dequeue();
            DispatchEvent(queuedEvent);

            // Clearing the fields drops the argument dictionary, so a reused event carries nothing
            // from its last use.
            queuedEvent.Type = QueuedEventType.Count;
            queuedEvent.Arguments = null;

            lock(_eventPool)
            {
                _eventPool.Release(queuedEvent);
            }
        }
    }

    private void DispatchEvent(QueuedEvent queuedEvent)
    {
        // Logs every event, listener or not, as e.g. "Queued Event: CardRotated <[id=3]>".
        string logMessage = string.Format("Queued Event: {0} <", queuedEvent.Type);

        if (queuedEvent.Arguments != null)
        {
            foreach (KeyValuePair<string, object> arg in queuedEvent.Arguments)
            {
                logMessage = string.Format("{0}[{1}={2}]", logMessage, arg.Key, arg.Value);
            }
        }

        logMessage = string.Format("{0}>", logMessage);
        Debug.Log(logMessage);
        OnEvent callback = null;

        // One multicast call runs every listener in the order they were added.
        if (_listeners.TryGetValue(queuedEvent.Type, out callback) && callback != null)
        {
            callback(queuedEvent.Type, queuedEvent.Arguments);
        }
    }
}
