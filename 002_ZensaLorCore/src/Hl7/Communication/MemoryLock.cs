/*
 * Hands out shares of a fixed byte budget. WaitAsync grants a claim at once when it fits the bytes
 * still available, and otherwise queues it. Release adds returned bytes back and grants queued
 * claims in arrival order. Every change to the budget and the queue happens under a lock on the
 * waiter queue.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZensaLor.Core.Hl7.Communication
{
	/// <summary>
	/// WaitAsync returns one of these, and disposing it returns its claimed bytes to the lock.
	/// </summary>
	public struct Releaser : IDisposable
	{
		private readonly MemoryLock _lock;

		private readonly long _bytes;

		private readonly bool _waited;

		/// <summary>
		/// True when the claim had to wait in the queue before it was granted.
		/// </summary>
		public bool Waited
		{
			get
			{
				return this._waited;
			}
		}

		internal Releaser(MemoryLock lock_, long bytesIn, bool waited_)
		{
			this._lock = lock_;
			this._bytes = bytesIn;
			this._waited = waited_;
		}

		public void Dispose()
		{
			// A default Releaser has no lock, so disposing it does nothing.
			if (this._lock != null)
			{
				this._lock.Release(this._bytes);
			}
		}
	}

	public class MemoryLock
	{
		private sealed class Waiter
		{
			private bool _signaled;

			private long _claim;

			private TaskCompletionSource<Releaser> _completion;

			internal bool Signaled
			{
				get
				{
					return this._signaled;
				}
				set
				{
					this._signaled = value;
				}
			}

			internal long Claim
			{
				get
				{
					return this._claim;
				}
				private set
				{
					this._claim = value;
				}
			}

			internal TaskCompletionSource<Releaser> Completion
			{
				get
				{
					return this._completion;
				}
				private set
				{
					this._completion = value;
				}
			}

			public Waiter(long claim)
			{
				this.Claim = claim;
				this.Completion = new TaskCompletionSource<Releaser>();
			}
		}

		private readonly Queue<MemoryLock.Waiter> _waiters = new Queue<MemoryLock.Waiter>();

		private long _available;

		private readonly long _maxBytesAllowed;

		public MemoryLock(long maxBytesAllowed)
		{
			if (maxBytesAllowed <= 0L)
			{
				throw new ArgumentOutOfRangeException("maxBytesAllowed");
			}
			this._available = maxBytesAllowed;
			this._maxBytesAllowed = maxBytesAllowed;
		}

		public Task<Releaser> WaitAsync(long bytesClaimed)
		{
			// A claim larger than the whole budget could never be granted, so it is rejected
			// instead of being queued forever.
			if (bytesClaimed > this._maxBytesAllowed)
			{
				throw new ArgumentOutOfRangeException("bytesClaimed");
			}
			lock (this._waiters)
			{
				// For example, with 30 bytes available, a claim of 50 gives -20, so the claim is
				// queued.
				long remaining = this._available - bytesClaimed;
				if (remaining >= 0L)
				{
					this._available = remaining;
					TaskCompletionSource<Releaser> taskCompletionSource = new TaskCompletionSource<Releaser>();
					taskCompletionSource.SetResult(new Releaser(this, bytesClaimed, false));
					return taskCompletionSource.Task;
				}
				MemoryLock.Waiter waiter = new MemoryLock.Waiter(bytesClaimed);
				this._waiters.Enqueue(waiter);
				return waiter.Completion.Task;
			}
		}

		internal void Release(long bytesOut)
		{
			lock (this._waiters)
			{
				this._available += bytesOut;
				while (this._waiters.Count > 0)
				{
					MemoryLock.Waiter next = this._waiters.Peek();
					long remaining = this._available - next.Claim;
					// Stops at the first waiter that does not fit. A smaller claim behind it keeps
					// waiting, which preserves arrival order.
					if (remaining < 0L)
					{
						break;
					}
					this._available = remaining;
					MemoryLock.Waiter waiter = this._waiters.Dequeue();
					waiter.Completion.SetResult(new Releaser(this, waiter.Claim, true));
				}
			}
		}
	}
}
