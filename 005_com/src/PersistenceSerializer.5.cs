#region Designer generated code

using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PersistenceSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes one request/reply type as field 1 of the enclosing message. The wire carries only the
    /// numeric code of the member, never its name. Renaming a member is therefore harmless, but
    /// changing its number breaks agreement with any peer or stored data that uses the old number.
    /// Every member listed here must also appear in Read below, or a value written here cannot be
    /// read back.
    /// </summary>
    static void Write(com.torvinex.wolf.admin.AdminReqRepType obj, ProtoBuf.ProtoWriter writer) {
        // The header is written before the value is checked, so an unknown value fails with the
        // field header already in the output. Field 1 with the varint wire type is the single byte
        // 0x08, from (1 << 3) | 0. A code of 5 would follow as the single byte 0x05, giving 08 05
        // in all.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Switching on the enum rather than casting it straight to int means only named members
        // are written. Any other number stored in the enum variable reaches the default branch. C#
        // rejects duplicate case labels, so every member must have its own numeric value for this
        // switch to compile.
        switch (obj) {
            // Each case writes the member's own numeric value as a varint. Codes 0 to 127 take one
            // byte and larger codes take more. A negative code would be sign-extended to ten
            // bytes, as protobuf does for int32.
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_UNDEFINED:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_UNDEFINED, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_NULL:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_NULL, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_PERSISTENCE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_PERSISTENCE, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PING:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PING, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_COUNT_PERSISTANCE_ENTITIES:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_COUNT_PERSISTANCE_ENTITIES, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_INIT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_INIT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_ON:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_ON, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_OFF:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_OFF, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_CHECK_CLUSTER_STATUS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_CHECK_CLUSTER_STATUS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_WRITE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_WRITE, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_READ:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_READ, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CREATE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CREATE, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SAVE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SAVE, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DELETE_ENTRY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DELETE_ENTRY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_ENTRY_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_ENTRY_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_MONITORING_LEVEL:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_MONITORING_LEVEL, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_MONITORING_LEVEL:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_MONITORING_LEVEL, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_LIFECYCLE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_LIFECYCLE, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_IS_PERSISTENCE_ALIVE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_IS_PERSISTENCE_ALIVE, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_OUTSTANDING_WRITE_REQUESTS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_OUTSTANDING_WRITE_REQUESTS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_OUTSTANDING_REQUESTS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_OUTSTANDING_REQUESTS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_EVENT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_EVENT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_THRESHOLD_COUNTER:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_THRESHOLD_COUNTER, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERFORMANCE_THRESHOLD_LEVEL:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERFORMANCE_THRESHOLD_LEVEL, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERFORMANCE_THRESHOLD_LEVEL:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERFORMANCE_THRESHOLD_LEVEL, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_DIAGNOSTICS_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_DIAGNOSTICS_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_CACHED_ENTRY_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_CACHED_ENTRY_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_READY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_READY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERSISTENCE_READY_STATUS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERSISTENCE_READY_STATUS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_CHECK_PERSISTENCE_ENTITIES:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_CHECK_PERSISTENCE_ENTITIES, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_PERSISTENCE_ENTITIES_FOR_PARTITIONS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_PERSISTENCE_ENTITIES_FOR_PARTITIONS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_REQUEST_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_REQUEST_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_IS_PERSISTENCE_READY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_IS_PERSISTENCE_READY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_REQUEST_RETRY_FAIL_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_REQUEST_RETRY_FAIL_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERSISTENCE_REQUEST_RETRY_FAIL_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERSISTENCE_REQUEST_RETRY_FAIL_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_NOT_READY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_NOT_READY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_MODE_SWITCH_NOTIFIED:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_MODE_SWITCH_NOTIFIED, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CREATE_ARRAY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CREATE_ARRAY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SAVE_ARRAY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SAVE_ARRAY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_VERIFY_ARRAY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_VERIFY_ARRAY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_BATCH_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_BATCH_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_BATCH_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_BATCH_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_RECORD_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_RECORD_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_RECORD_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_RECORD_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_DIAGNOSTICS_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_DIAGNOSTICS_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_EVENT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_EVENT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_ENABLE_EVENT_GENERATION:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_ENABLE_EVENT_GENERATION, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DISABLE_EVENT_GENERATION:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DISABLE_EVENT_GENERATION, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_EVENT_GENERATION:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_EVENT_GENERATION, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_EVENT_GENERATION_STATUS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_EVENT_GENERATION_STATUS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_RETRY_COUNT:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_RETRY_COUNT, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_SET_PERSISTENCE_READY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_SET_PERSISTENCE_READY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_SET_MODE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_SET_MODE, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_DB_REQUEST:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_DB_REQUEST, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CHECK_ENTITIES:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CHECK_ENTITIES, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_ENTITIES:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_ENTITIES, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_ITERATION_RESULTS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_ITERATION_RESULTS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DB_CHECK_ENTITIES:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DB_CHECK_ENTITIES, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_DB_ENTITIES:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_DB_ENTITIES, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_START_INTERVAL_COUNTER:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_START_INTERVAL_COUNTER, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_STOP_INTERVAL_COUNTER:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_STOP_INTERVAL_COUNTER, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_INTERVAL_RESULTS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_INTERVAL_RESULTS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_START_END_TO_END_LATENCY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_START_END_TO_END_LATENCY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_STOP_END_TO_END_LATENCY:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_STOP_END_TO_END_LATENCY, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_END_TO_END_LATENCY_RESULTS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_END_TO_END_LATENCY_RESULTS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SET_MAX_CACHE_ENTRIES:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SET_MAX_CACHE_ENTRIES, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_MAX_CACHE_ENTRIES:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_MAX_CACHE_ENTRIES, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_CACHE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_CACHE, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_CACHE_STATUS:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_CACHE_STATUS, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_ENABLE_CACHE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_ENABLE_CACHE, writer);
                break;
            case com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DISABLE_CACHE:
                ProtoWriter.WriteInt32((int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DISABLE_CACHE, writer);
                break;
            // Reached for any numeric value that has no named member in the list above, including
            // values made by casting an arbitrary integer to the enum.
            default:
                // Raises an error naming the rejected value instead of writing it, so a type the
                // reader could not map never reaches the wire.
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads the value of field 1 once its header has been consumed. The obj argument is not used,
    /// because the result depends only on the number read from the stream. The accepted set must
    /// match the cases in Write exactly, or a written value will fail to read back.
    /// </summary>
    static com.torvinex.wolf.admin.AdminReqRepType Read(com.torvinex.wolf.admin.AdminReqRepType obj, ProtoBuf.ProtoReader reader) {
        // Gives result a definite value before the switch so the method compiles. Every successful
        // path overwrites it with the member matching the code read.
        com.torvinex.wolf.admin.AdminReqRepType result = default(com.torvinex.wolf.admin.AdminReqRepType);
        // Reads a varint as a 32-bit integer. The number is checked against the known members
        // before it becomes an enum value.
        int value = reader.ReadInt32();
        // Matching each number explicitly means a code with no named member is never silently
        // turned into an unnamed enum value. A peer that knows more members than this side gets an
        // error here for the newer ones.
        switch (value) {
            // Each case maps a number back to the member that Write emits for it, so a value
            // written and read on the same definitions comes back unchanged.
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_UNDEFINED: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_UNDEFINED; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_NULL: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_NULL; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_PERSISTENCE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_PERSISTENCE; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PING: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PING; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_COUNT_PERSISTANCE_ENTITIES: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_COUNT_PERSISTANCE_ENTITIES; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_INIT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_INIT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_ON: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_ON; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_OFF: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RUN_BENCHMARK_OFF; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_CHECK_CLUSTER_STATUS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_CHECK_CLUSTER_STATUS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_WRITE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_WRITE; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_READ: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_READ; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CREATE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CREATE; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SAVE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SAVE; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DELETE_ENTRY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DELETE_ENTRY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_ENTRY_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_ENTRY_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_MONITORING_LEVEL: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_MONITORING_LEVEL; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_MONITORING_LEVEL: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_MONITORING_LEVEL; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_LIFECYCLE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_LIFECYCLE; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_IS_PERSISTENCE_ALIVE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_IS_PERSISTENCE_ALIVE; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_OUTSTANDING_WRITE_REQUESTS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_OUTSTANDING_WRITE_REQUESTS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_OUTSTANDING_REQUESTS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_OUTSTANDING_REQUESTS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_EVENT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_EVENT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_THRESHOLD_COUNTER: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_THRESHOLD_COUNTER; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERFORMANCE_THRESHOLD_LEVEL: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERFORMANCE_THRESHOLD_LEVEL; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERFORMANCE_THRESHOLD_LEVEL: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERFORMANCE_THRESHOLD_LEVEL; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_DIAGNOSTICS_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_DIAGNOSTICS_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_CACHED_ENTRY_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_CACHED_ENTRY_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_READY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_READY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERSISTENCE_READY_STATUS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERSISTENCE_READY_STATUS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_CHECK_PERSISTENCE_ENTITIES: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_CHECK_PERSISTENCE_ENTITIES; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_PERSISTENCE_ENTITIES_FOR_PARTITIONS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_RESET_PERSISTENCE_ENTITIES_FOR_PARTITIONS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_REQUEST_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_REQUEST_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_IS_PERSISTENCE_READY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_IS_PERSISTENCE_READY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_REQUEST_RETRY_FAIL_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_REQUEST_RETRY_FAIL_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERSISTENCE_REQUEST_RETRY_FAIL_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_GET_PERSISTENCE_REQUEST_RETRY_FAIL_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_NOT_READY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_SET_PERSISTENCE_NOT_READY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_MODE_SWITCH_NOTIFIED: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_MODE_SWITCH_NOTIFIED; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CREATE_ARRAY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CREATE_ARRAY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SAVE_ARRAY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SAVE_ARRAY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_VERIFY_ARRAY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_VERIFY_ARRAY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_BATCH_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_BATCH_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_BATCH_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_BATCH_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_RECORD_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_RECORD_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_RECORD_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_RECORD_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_DIAGNOSTICS_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_DIAGNOSTICS_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_EVENT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_EVENT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_ENABLE_EVENT_GENERATION: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_ENABLE_EVENT_GENERATION; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DISABLE_EVENT_GENERATION: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DISABLE_EVENT_GENERATION; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_EVENT_GENERATION: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_EVENT_GENERATION; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_EVENT_GENERATION_STATUS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_EVENT_GENERATION_STATUS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_RETRY_COUNT: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_RETRY_COUNT; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_SET_PERSISTENCE_READY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_SET_PERSISTENCE_READY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_SET_MODE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_SET_MODE; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_DB_REQUEST: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_FAIL_DB_REQUEST; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CHECK_ENTITIES: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CHECK_ENTITIES; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_ENTITIES: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_ENTITIES; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_ITERATION_RESULTS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_ITERATION_RESULTS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DB_CHECK_ENTITIES: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DB_CHECK_ENTITIES; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_DB_ENTITIES: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_RESET_DB_ENTITIES; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_START_INTERVAL_COUNTER: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_START_INTERVAL_COUNTER; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_STOP_INTERVAL_COUNTER: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_STOP_INTERVAL_COUNTER; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_INTERVAL_RESULTS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_INTERVAL_RESULTS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_START_END_TO_END_LATENCY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_START_END_TO_END_LATENCY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_STOP_END_TO_END_LATENCY: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_STOP_END_TO_END_LATENCY; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_END_TO_END_LATENCY_RESULTS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_END_TO_END_LATENCY_RESULTS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SET_MAX_CACHE_ENTRIES: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_SET_MAX_CACHE_ENTRIES; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_MAX_CACHE_ENTRIES: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_MAX_CACHE_ENTRIES; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_CACHE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_CLEAR_CACHE; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_CACHE_STATUS: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_GET_CACHE_STATUS; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_ENABLE_CACHE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_ENABLE_CACHE; break;
            case (int) com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DISABLE_CACHE: result = com.torvinex.wolf.admin.AdminReqRepType.TRANSACTION_PERF_TEST_DISABLE_CACHE; break;
            // Any number without a named member is rejected here with an error naming the enum
            // type and the value. This includes negative numbers and codes added only on another
            // side.
            default: reader.ThrowEnumException(typeof(com.torvinex.wolf.admin.AdminReqRepType), value); break;
        }
        // Returned only after a case has matched and assigned the member for the code read.
        return result;
    }
}
#endregion
