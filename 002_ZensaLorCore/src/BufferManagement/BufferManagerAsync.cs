/*
 * Wraps a pooled buffer manager behind a task-returning checkout, with a queue of pending
 * completion sources that returned buffers can be handed to; each operation locks that queue.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZensaLor.Core.BufferManagement {
	public class BufferManagerAsync {
		private readonly EventStore.BufferManagement.BufferManager _bufferManager;
		private readonly Queue<TaskCompletionSource<ArraySegment<byte>>> queue = new Queue<TaskCompletionSource<ArraySegment<byte>>>();
		private int _segmentSize;

		public BufferManagerAsync(int segmentChunks, int chunkSize, int initialSegments) {
			_bufferManager = new EventStore.BufferManagement.BufferManager(segmentChunks, chunkSize, initialSegments, true);
			// Each checked-out segment is one chunk, so SegmentSize equals chunkSize.
			SegmentSize = chunkSize;
		}

		public int SegmentSize {
			get { return _segmentSize; }
			private set { _segmentSize = value; }
		}

		public Task<ArraySegment<byte>> TakeBufferAsync() {
			lock (queue) {
				var taskResult = new TaskCompletionSource<ArraySegment<byte>>();
				// The task is completed before it is returned, so awaiting it never suspends.
				taskResult.SetResult(_bufferManager.CheckOut());
				return taskResult.Task;
			}
		}

		public void ReturnBuffers(IEnumerable<ArraySegment<byte>> buffers) {
			lock (queue) {
				_bufferManager.CheckIn(buffers);
				// At most one waiter is served per call, even when several buffers were returned.
				if (queue.Count > 0 && _bufferManager.AvailableBuffers > 0) {
					var t = queue.Dequeue();
					t.SetResult(_bufferManager.CheckOut());
				}
			}
		}

		public void ReturnBuffer(ArraySegment<byte> buffer) {
			lock (queue) {
				// The oldest waiter gets this exact segment without it passing through the pool.
				if (queue.Count > 0) {
					var t = queue.Dequeue();
					t.SetResult(buffer);
				}
				else
					_bufferManager.CheckIn(buffer);
			}
		}
	}
}
