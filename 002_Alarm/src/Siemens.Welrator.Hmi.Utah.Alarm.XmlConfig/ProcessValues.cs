/*
 * Holds the process values of one operation message in an inner list and listens to each held
 * item's StateChanged event. Add, Insert, the indexer setter, RemoveAt and Remove attach or detach
 * that listener as items enter or leave. These calls and Clear then raise the collection's own
 * StateChanged with a tag naming the operation, unless SuppressStateChangeEvent is set or nobody
 * is subscribed. Events raised by the items are relayed under the same flag, so one subscriber on
 * the collection sees list changes and item changes alike. Read-only members pass straight to the
 * inner list, and Dispose detaches and disposes the items.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig {
    public sealed class ProcessValues : IDisposable, IList<IProcessValue>, IStateChangeHandling, IProcessValues {
        /// <summary>
        /// Backing store; each IList member delegates to it.
        /// </summary>
        private readonly List<IProcessValue> m_list;

        public ProcessValues(IOperationMessage parent) {
            this.m_parent = parent;
            this.m_list = new List<IProcessValue>();
        }
        public ProcessValues() {
            this.m_list = new List<IProcessValue>();
        }

        /// <summary>
        /// Owning message; set by the first constructor or the Parent setter, and null after the
        /// parameterless constructor.
        /// </summary>
        private IOperationMessage m_parent;

        /// <summary>
        /// the state changed event
        /// </summary>
        public event StateChangedEventHandler StateChanged;

        /// <summary>
        /// a flag for suppressing state change event
        /// usefull when impemented event handling
        /// </summary>
        private bool m_SuppressStateChangeEvent;
        /// <summary>
        /// While true, neither list changes nor relayed item events reach StateChanged subscribers;
        /// the item handlers stay attached, so events flow again as soon as the flag is cleared.
        /// </summary>
        public bool SuppressStateChangeEvent {
            get { return this.m_SuppressStateChangeEvent; }
            set { this.m_SuppressStateChangeEvent = value; }
        }

        #region IList<IProcessValue> Members
        /// <summary>
        /// implementation of list properties
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(IProcessValue item) {
            return this.m_list.IndexOf(item);
        }

        public void Insert(int index, IProcessValue item) {
            this.m_list.Insert(index, item);
            // Subscribing lets item_StateChanged relay this item's own changes; the id sent here
            // is the item's BlockID cast to int, whereas RemoveAt and the setter send the list
            // index.
            item.StateChanged += new StateChangedEventHandler(item_StateChanged);
            if (this.SuppressStateChangeEvent == false && this.StateChanged != null) {
                this.StateChanged("ProcessValue_Insert", (int)item.BlockID);
            }
        }

        public void RemoveAt(int index) {
            // Unsubscribing with a freshly built delegate works because delegates to the same
            // method on the same target compare equal; it has to run before RemoveAt, while the
            // item can still be reached by index.
            this.m_list[index].StateChanged -= new StateChangedEventHandler(item_StateChanged);
            this.m_list.RemoveAt(index);
            if (this.SuppressStateChangeEvent == false && this.StateChanged != null) {
                this.StateChanged("ProcessValue_RemoveAt", index);
            }
        }

        /// <summary>
        /// Indexer 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IProcessValue this[int index] {
            get { return this.m_list[index]; }
            set {
                // The outgoing item is detached before it is overwritten, so it no longer relays
                // events into this collection.
                this.m_list[index].StateChanged -= new StateChangedEventHandler(item_StateChanged);
                this.m_list[index] = value;
                value.StateChanged += new StateChangedEventHandler(item_StateChanged);
                if (this.SuppressStateChangeEvent == false && this.StateChanged != null) {
                    this.StateChanged("ProcessValue_SetItemAt", index);
                }
            }
        }


        /// <summary>
        /// adding
        /// </summary>
        /// <param name="item"></param>
        public void Add(IProcessValue item) {
            this.m_list.Add(item);
            item.StateChanged += new StateChangedEventHandler(item_StateChanged);
            if (this.SuppressStateChangeEvent == false && this.StateChanged != null) {
                this.StateChanged("ProcessValue_Add", (int)item.BlockID);
            }
        }

        /// <summary>
        /// Relays an item's event with the item's own tag and id rather than a collection tag, so
        /// subscribers can tell a change inside an item from a change to the list.
        /// </summary>
        void item_StateChanged(string invokerTag, int invokerID) {
            if (this.SuppressStateChangeEvent == false && this.StateChanged != null) {
                this.StateChanged(invokerTag, invokerID);
            }
        }

        public void Clear() {
            this.m_list.Clear();
            // A single event with id 0 stands for the whole clear.
            if (this.SuppressStateChangeEvent == false && this.StateChanged != null) {
                this.StateChanged("ProcessValue_Clear", 0);
            }
        }

        public bool Contains(IProcessValue item) {
            return this.m_list.Contains(item);
        }

        public void CopyTo(IProcessValue[] array, int arrayIndex) {
            this.m_list.CopyTo(array, arrayIndex);
        }

        public int Count {
            get { return this.m_list.Count; }
        }

        public bool IsReadOnly {
            get { return false; }
        }

        public bool Remove(IProcessValue item) {
            // The event is raised before the item is detached and removed; the returned flag comes
            // from the inner List.Remove.
            if (this.SuppressStateChangeEvent == false && this.StateChanged != null) {
                this.StateChanged("ProcessValue_Remove", (int)item.BlockID);
            }
            item.StateChanged -= new StateChangedEventHandler(item_StateChanged);
            return this.m_list.Remove(item);
        }

        public IEnumerator<IProcessValue> GetEnumerator() {
            return  this.m_list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return this.m_list.GetEnumerator();
        }

        #endregion

        #region properties

        /// <summary>
        /// Parent Element of the Property
        /// </summary>
        public IOperationMessage Parent {
            get { return this.m_parent; }
            set { this.m_parent = value; }
        }

        public void LoadInitState(IHmiObject device) {
            
        }
        #endregion

        #region Helpers
        /// <summary>
        /// detaches and disposes the contained process values
        /// </summary>
        public void Dispose() {
            // Detaches each item so it can no longer call back into this collection, then disposes
            // only those items that implement IDisposable.
            foreach (var item in this.m_list) {
                item.StateChanged -= new StateChangedEventHandler(item_StateChanged);
                IDisposable disposable = item as IDisposable;
                if (disposable != null) 
                    disposable.Dispose();
            }
        }
        #endregion
    }
}
