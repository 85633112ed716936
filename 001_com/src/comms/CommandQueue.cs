/*
 * Keeps outgoing service commands in send order until the server confirms them. Enqueue numbers
 * each request from a running counter. CreateBatch reads from the front without removing anything,
 * and Confirmed removes by id. HandleDisconnect resolves queued RPC commands offline.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using com.torvinex.wolf.commands;

namespace comms
{
    public class CommandQueue
    {
        internal int Count { get { return queue.Count; } }

        private readonly List<WolfServiceCommand> queue = new List<WolfServiceCommand>();

        /// <summary>
        /// Never reset, so Clear does not restart request ids; the first id is 1.
        /// </summary>
        private int nextToEnqueue = 0;

        public void Clear()
        {
            queue.Clear();
        }

        public void ReloadPersisted()
        {
        }

        internal void Enqueue(WolfServiceCommand command)
        {
            nextToEnqueue++;

            queue.Add(command);

            // Audit commands build their request first, so the id can be set on it just below.
            if (command.isAudit)
            {
                command.BuildReq();
            }
            command.Req.id = nextToEnqueue;
        }

        internal WolfServiceCommand Confirmed(int id)
        {
            if (queue.Count == 0)
            {
                Logger.ErrorCh("commQ", "Confirm " + id + ", but there's nothing to confirm");
                return null;
            }
            else
            {
                int index = queue.FindIndex(c => { return c.Req.id == id; });
                WolfServiceCommand command = null;

                if (index != -1)
                {
                    // Confirmations are expected in queue order; if an earlier command is still
                    // pending, this is logged, but the match is still removed.
                    if (index > 0)
                    {
                        Logger.ErrorCh("commQ", "Confirm " + id + ", but index=" + index);
                    }

                    command = queue[index];
                    queue.RemoveAt(index);
                }
                else
                {
                    Logger.ErrorCh("commQ", "Confirm " + id + ", but couldn't find it");
                }

                return command;
            }
        }

        internal bool ContainsRPC()
        {
            return queue.Any(c => { return c.isRPC; });
        }

        internal List<WolfServiceReq> CreateBatch(Int32 maxBatchSize)
        {
            int batchSize = Math.Min(maxBatchSize, queue.Count);
            List<WolfServiceReq> batchList = new List<WolfServiceReq>();

            if (batchSize > 0)
            {
                WolfServiceCommand baseline = queue[0];

                for (int i = 0; i < batchSize; ++i)
                {
                    WolfServiceCommand candidate = queue[i];

                    // A batch holds only commands of the same kind as the front one; e.g. RPC,
                    // RPC, non-RPC, RPC with max 10 yields the first two.
                    if (baseline.isRPC != candidate.isRPC)
                    {
                        // stop if the candidate is a different type of command (the disconnect command, for example)
                        break;
                    }

                    batchList.Add(queue[i].Req);
                }
            }
            return batchList;
        }

        internal void HandleDisconnect()
        {
            // Walking backwards keeps RemoveAt from shifting entries not yet visited; non-RPC
            // commands stay queued.
            for (int i = queue.Count - 1; i >= 0; --i)
            {
                WolfServiceCommand command = queue[i];

                if (command.isRPC)
                {
                    command.HandleOffline();
                    queue.RemoveAt(i);
                }
            }
        }

        internal string GetForLog()
        {
            // One line per command, in queue order.
            return string.Join("\n", queue.ConvertAll(q => { return q.ToString(); }).ToArray());
        }
    }
}
