using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace ZensaLor.Core
{
    /// <summary>
    ///     A thread safe blocking queue.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BlockingQueue<T> : IEnumerable, ICollection
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="BlockingQueue{T}" /> class.
        /// </summary>
        public BlockingQueue() : this(int.MaxValue)
        {
            // nothing to do
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="BlockingQueue{T}" /> class.
        /// </summary>
        /// <param name="sizeBeforeEnqueueBlocking">
        ///     The size before enqueue blocking.
        /// </param>
        public BlockingQueue(int sizeBeforeEnqueueBlocking)
        {
            queue = new Queue<T>();
            // Count only ever moves one step at a time from 0, so the == checks against this limit
            // act as a capacity. A limit of 0 makes Enqueue always block or time out and
            // TryEnqueue always fail. A negative limit is never reached, so the queue never
            // blocks.
            sizeBeforeBlocking = sizeBeforeEnqueueBlocking;
        }

        #endregion Constructors

        #region Members

        /// <summary>
        ///     The queue reference.
        /// </summary>
        private readonly Queue<T> queue;

        /// <summary>
        ///     The sync root.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        ///     The size before blocking.
        /// </summary>
        private readonly int sizeBeforeBlocking;

        #endregion Members

        #region Methods

        /// <summary>
        ///     Enqueues a single item.  A null value is allowed.
        /// </summary>
        /// <param name="item">
        ///     The item to write to the queue.
        /// </param>
        public void Enqueue(T item)
        {
            // -1 is an infinite timeout, so the inner call only returns true and the result is
            // dropped.
            Enqueue(item, -1);
        }

        /// <summary>
        ///     Enqueues a single item.  A null value is allowed.
        /// </summary>
        /// <param name="item">The item to write to the queue.</param>
        /// <param name="millisecondsTimeout">The milliseconds timeout.</param>
        /// <returns>
        ///     true if the item could be written to the queue, false if it
        ///     could not.
        /// </returns>
        /// <exception cref="T:System.Threading.ThreadInterruptedException">
        ///     Thrown when
        ///     the any thread calls Interrupt. Although rare during synchronization,
        ///     if interruptible operations (such as Sleep, Join, or
        ///     WaitHandle.WaitOne) are added, calls to Interrupt should be expected.
        /// </exception>
        public bool Enqueue(T item, int millisecondsTimeout)
        {
            lock (syncRoot)
            {
                // Wait for the queue to open up for enqueue until there's been a timeout
                while (queue.Count == sizeBeforeBlocking)
                {
                    try
                    {
                        // Monitor.Wait releases the lock while waiting and takes it back before
                        // returning. It returns false only on timeout. The timeout restarts on
                        // every pass of the loop, so a thread that keeps being woken while the
                        // queue stays full can wait longer than millisecondsTimeout in total.
                        if (!Monitor.Wait(syncRoot, millisecondsTimeout))
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        // When Wait throws, the lock is held again, so PulseAll is legal here. It
                        // wakes the other waiters so they recheck the count themselves before the
                        // exception leaves the lock.
                        Monitor.PulseAll(syncRoot);
                        throw;
                    }
                }

                queue.Enqueue(item);

                // If this is the first thing in the queue, signal any threads
                // waiting on this event that the queue now has something new in there
                if (queue.Count == 1)
                {
                    // Producers and consumers wait on the same monitor. Dequeuers only wait while
                    // Count is 0, so pulsing on the 0 to 1 step is enough. All waiters wake, one
                    // takes the item, and the rest loop back to Wait.
                    Monitor.PulseAll(syncRoot);
                }
            }

            return true;
        }

        /// <summary>
        ///     Enqueues a single item without blocking if the queue is full.
        ///     A null value is allowed.
        /// </summary>
        /// <param name="item"></param>
        /// <returns>true if the item could be written to the queue.</returns>
        public bool TryEnqueue(T item)
        {
            lock (syncRoot)
            {
                // Same full test as the blocking Enqueue, but it fails at once instead of waiting.
                if (queue.Count != sizeBeforeBlocking)
                {
                    queue.Enqueue(item);

                    // If this is the first thing in the queue, signal any threads
                    // waiting on this event that the queue now has something new in there
                    if (queue.Count == 1)
                    {
                        Monitor.PulseAll(syncRoot);
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Dequeues a single item.  Blocks until an item is available.
        /// </summary>
        /// <param name="item">
        ///     The variable to put the dequeued item into.
        /// </param>
        public void Dequeue(out T item)
        {
            // -1 waits with no limit, so this returns only once an item has been taken.
            Dequeue(out item, -1);
        }

        /// <summary>
        ///     Dequeues a single item.  Blocks until an item is available.
        /// </summary>
        /// <param name="item">
        ///     The variable to put the dequeued item into.
        /// </param>
        /// <param name="millisecondsTimeout">
        ///     The milliseconds timeout.
        /// </param>
        /// <returns>
        ///     true if the item could be dequeued from the queue, false if it
        ///     could not.
        /// </returns>
        /// <exception cref="T:System.Threading.ThreadInterruptedException">
        ///     Thrown when
        ///     the any thread calls Interrupt. Although rare during synchronization,
        ///     if interruptible operations (such as Sleep, Join, or
        ///     WaitHandle.WaitOne) are added, calls to Interrupt should be expected.
        /// </exception>
        public bool Dequeue(out T item, int millisecondsTimeout)
        {
            // Set before the lock so the out parameter holds default(T) when the wait times out.
            item = default(T);

            lock (syncRoot)
            {
                // Wait for there to be something in the queue for dequeue until there's
                // been a timeout
                while (queue.Count == 0)
                {
                    try
                    {
                        // Same wait rule as Enqueue: -1 waits with no limit, and each wake-up
                        // while the queue is still empty starts a fresh timeout.
                        if (!Monitor.Wait(syncRoot, millisecondsTimeout))
                        {
                            return false;
                        }
                    }
                    catch
                    {
                        // Wakes the other waiters before the exception propagates, as in Enqueue.
                        Monitor.PulseAll(syncRoot);
                        throw;
                    }
                }

                item = queue.Dequeue();

                // If the circular queue was full and there are now slots opening up,
                // signal the threads waiting on the event to start enqueuing again.
                if (queue.Count == sizeBeforeBlocking - 1)
                {
                    // Enqueuers only wait while Count equals the limit, so only the step from full
                    // to one below full needs a pulse. With the default int.MaxValue limit this
                    // almost never fires.
                    Monitor.PulseAll(syncRoot);
                }
            }

            return true;
        }

        /// <summary>
        ///     Dequeues a single item.
        /// </summary>
        /// <returns>
        ///     true if an item was dequeued; false if the queue is empty, in which
        ///     case the item is set to default(T).
        /// </returns>
        public bool TryDequeue(out T item)
        {
            lock (syncRoot)
            {
                if (queue.Count != 0)
                {
                    item = queue.Dequeue();

                    // If the circular queue was full and there are now slots opening up,
                    // signal the threads waiting on the event to start enqueuing again.
                    if (queue.Count == sizeBeforeBlocking - 1)
                    {
                        Monitor.PulseAll(syncRoot);
                    }
                }
                else
                {
                    item = default(T);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Try to look at the next thing in the queue without removing it.
        /// </summary>
        /// <param name="item">
        ///     The variable to place the object at the head of the queue into.
        /// </param>
        public bool TryPeek(out T item)
        {
            lock (syncRoot)
            {
                if (queue.Count != 0)
                {
                    item = queue.Peek();
                }
                else
                {
                    item = default(T);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///     Clears the queue of all its items.
        /// </summary>
        public void Clear()
        {
            lock (syncRoot)
            {
                queue.Clear();
                // Emptying the queue frees space, so blocked enqueuers must be woken. Waiting
                // dequeuers also wake, see Count 0 and wait again.
                Monitor.PulseAll(syncRoot);
            }
        }

        #endregion Methods

        #region Properties

        #region ICollection Members

        #region ICollection Members

        /// <summary>
        ///     Gets a value indicating whether this instance is synchronized.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is synchronized;
        ///     otherwise, <c>false</c>.
        /// </value>
        /// <returns>
        ///     true if access to the <see cref="T:System.Collections.ICollection" /> is
        ///     synchronized (thread safe); otherwise, false.
        /// </returns>
        public bool IsSynchronized
        {
            // True because every member reads or changes the queue only while holding syncRoot.
            get { return true; }
        }

        /// <summary>
        ///     Gets the number of elements contained in the
        ///     <see cref="T:System.Collections.ICollection" />.
        /// </summary>
        /// <value>
        ///     The number of elements contained in the
        ///     <see cref="T:System.Collections.ICollection" />.
        /// </value>
        /// <returns>
        ///     The number of elements contained in the
        ///     <see cref="T:System.Collections.ICollection" />.
        /// </returns>
        public int Count
        {
            get
            {
                lock (syncRoot)
                {
                    // The value can be stale as soon as the lock is released, so it cannot safely
                    // decide whether a later Dequeue will block.
                    return queue.Count;
                }
            }
        }

        /// <summary>
        ///     Gets an object that can be used to synchronize access to the
        ///     <see cref="T:System.Collections.ICollection" />.
        /// </summary>
        /// <value>An object that can be used to synchronize access to the
        /// <see cref="T:System.Collections.ICollection"/>.</value>
        /// <returns>
        ///     An object that can be used to synchronize access to the
        ///     <see cref="T:System.Collections.ICollection" />.
        /// </returns>
        public object SyncRoot
        {
            // This is the same object used for Wait and Pulse. Callers holding it block every
            // queue operation on other threads.
            get { return syncRoot; }
        }

        /// <summary>
        ///     Copies to.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <param name="index">The index.</param>
        public void CopyTo(T[] array, int index)
        {
            lock (syncRoot)
            {
                queue.CopyTo(array, index);
            }
        }

        /// <summary>
        ///     Copies the elements of the <see cref="T:System.Collections.ICollection" />
        ///     to an <see cref="T:System.Array" />, starting at a
        ///     particular <see cref="T:System.Array" /> index.
        /// </summary>
        /// <param name="array">
        ///     The one-dimensional <see cref="T:System.Array" />
        ///     that is the destination of the elements copied from
        ///     <see
        ///         cref="T:System.Collections.ICollection" />
        ///     . The <see cref="T:System.Array" /> must have zero-based indexing.
        /// </param>
        /// <param name="index">
        ///     The zero-based index in <paramref name="array" />
        ///     at which copying begins.
        /// </param>
        /// <exception cref="T:System.ArgumentNullException">
        ///     <paramref name="array" />
        ///     is null.
        /// </exception>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        ///     <paramref
        ///         name="index" />
        ///     is less than zero.
        /// </exception>
        /// <exception cref="T:System.ArgumentException">
        ///     <paramref
        ///         name="array" />
        ///     is multidimensional.
        ///     <para>
        ///         -or-
        ///     </para>
        ///     <paramref
        ///         name="index" />
        ///     is equal to or greater than the length of
        ///     <paramref
        ///         name="array" />.
        ///     <para>
        ///         -or-
        ///     </para>
        ///     The number of elements in the source
        ///     <see
        ///         cref="T:System.Collections.ICollection" />
        ///     is greater than the
        ///     available space from <paramref name="index" /> to the end of the
        ///     destination <paramref name="array" />.
        ///     <para>
        ///         -or-
        ///     </para>
        ///     The type of the source
        ///     <see
        ///         cref="T:System.Collections.ICollection" />
        ///     cannot be cast automatically
        ///     to the type of the destination <paramref name="array" />.
        /// </exception>
        public void CopyTo(System.Array array, int index)
        {
            lock (syncRoot)
            {
                // Queue<T> has no CopyTo(Array). Copying to a typed array first lets Array.CopyTo
                // apply its own rank, bounds and element-type checks. The copy is taken under the
                // lock, so it is one consistent snapshot.
                T[] copy = new T[queue.Count];
                queue.CopyTo(copy, 0);
                copy.CopyTo(array, index);
            }
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Returns an enumerator that iterates through a snapshot of the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.IEnumerator"/> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator GetEnumerator()
        {
            lock (syncRoot)
            {
                // ToArray takes the snapshot under the lock. The returned enumerator then walks
                // that array without the lock and does not see later enqueues or dequeues.
                return queue.ToArray().GetEnumerator();
            }
        }
    }
}
