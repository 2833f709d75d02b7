/*
 * A process-wide singleton that maps a task name to its UI builder and its options. RegisterTask
 * keys both dictionaries by options.TaskName, so registering the same name again replaces both
 * entries. Lookups for unknown names return null rather than throwing.
 */
using System.Collections.Generic;

namespace PririRa
{
    public sealed class TaskManager
    {
        private static readonly TaskManager instance = new TaskManager();
        private readonly Dictionary<string, ITaskUIBuilder> taskBuilders = new Dictionary<string, ITaskUIBuilder>();
        private readonly Dictionary<string, ITaskOptions> taskOptions = new Dictionary<string, ITaskOptions>();

        private TaskManager() { }

        public static TaskManager Instance => instance;

        public void RegisterTask(ITaskUIBuilder builder, ITaskOptions options)
        {
            // The key is read from options, so options cannot be null.
            string key = options.TaskName;
            taskBuilders[key] = builder;
            taskOptions[key] = options;
        }

        /// <summary>
        /// Builder keys equal option keys, because RegisterTask always writes both together.
        /// </summary>
        public IEnumerable<string> GetTaskNames() => taskBuilders.Keys;

        public ITaskUIBuilder GetBuilder(string taskName) =>
            taskBuilders.ContainsKey(taskName) ? taskBuilders[taskName] : null;

        public ITaskOptions GetOptions(string taskName) =>
            taskOptions.ContainsKey(taskName) ? taskOptions[taskName] : null;
    }
}
