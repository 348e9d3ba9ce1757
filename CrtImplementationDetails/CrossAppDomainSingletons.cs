/*
 * Keeps a single process-wide stack of cleanup handlers and runs them when the current AppDomain
 * unloads or the process exits. The static instance subscribes SingletonDomainUnload to both
 * events in its constructor. AddHandler pushes handlers and the unload callback walks them, both
 * under the same static lock, so registration and cleanup don't interleave.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

#pragma warning disable 1591

namespace CrtImplementationDetails
{
    internal class ModuleUninitializer : Stack
    {
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private static Object @lock = new Object();

        [SecuritySafeCritical]
        private ModuleUninitializer() :
            base()
        {
            AppDomain root = AppDomain.CurrentDomain;
            EventHandler handler = SingletonDomainUnload;
            // Subscribing to both events lets the handlers run on a domain unload as well as on
            // process exit.
            root.DomainUnload += handler;
            root.ProcessExit += handler;
        }
        
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
        	bool taken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref taken);
                // The delegate is prepared ahead so it can later run inside the constrained region
                // during unload.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                // The taken flag makes sure Exit runs only if Enter actually acquired the lock.
                if (taken)
                    Monitor.Exit(@lock);
            }
        }

        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
        	bool taken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref taken);
                // Stack enumeration runs newest first, so the last handler added runs first; a
                // throwing handler stops the later ones, though the finally block still frees the
                // lock.
                foreach (EventHandler handler in this)
                {
                    handler(source, arguments);
                }
            }
            finally
            {
                if (taken)
                    Monitor.Exit(@lock);
            }
        }
    }

    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        public OpenMPWithMultipleAppdomainsException()
            : base()
        {
        }
        
        /// <summary>
        /// Serialization constructor, used when the exception is rebuilt from serialized data.
        /// </summary>
        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
