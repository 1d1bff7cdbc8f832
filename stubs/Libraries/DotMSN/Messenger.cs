// Stand-in for DotMSN, the .NET client library for the MSN Messenger network, which closed in 2013-14.
// Only what TEMPerV21/MSN.cs uses: sign-in, contact list sync, incoming conversations and sending text.
// With no network behind it, Connect signs in any account at once, and SimulateIncoming lets a test play the
// remote contact: it opens a conversation and delivers a message; the answers land in Conversation.SentMessages.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DotMSN
{
    public enum MSNStatus
    {
        Offline,
        Online
    }

    public class Contact
    {
        internal Contact(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>The signed-in account.</summary>
    public class Owner : Contact
    {
        internal Owner(string name) : base(name)
        {
            Status = MSNStatus.Offline;
        }

        public MSNStatus Status { get; set; }
    }

    public class Message
    {
        internal Message(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    public class ConversationEventArgs : EventArgs
    {
        internal ConversationEventArgs(Conversation conversation)
        {
            Conversation = conversation;
        }

        public Conversation Conversation { get; private set; }
    }

    public class MessageEventArgs : EventArgs
    {
        internal MessageEventArgs(Message message)
        {
            Message = message;
        }

        public Message Message { get; private set; }
    }

    public class ContactEventArgs : EventArgs
    {
        internal ContactEventArgs(Contact contact)
        {
            Contact = contact;
        }

        public Contact Contact { get; private set; }
    }

    /// <summary>A chat session with one contact.</summary>
    public class Conversation
    {
        public delegate void ContactJoinHandler(Conversation sender, ContactEventArgs e);
        public delegate void MessageReceivedHandler(Conversation sender, MessageEventArgs e);

        public event ContactJoinHandler ContactJoin;
        public event MessageReceivedHandler MessageReceived;

        /// <summary>Every text sent with SendMessage, in order.</summary>
        public List<string> SentMessages { get; private set; }

        internal Conversation()
        {
            SentMessages = new List<string>();
        }

        public void SendMessage(string text)
        {
            lock (SentMessages) SentMessages.Add(text);
        }

        internal void OnContactJoin(Contact contact)
        {
            if (ContactJoin != null) ContactJoin(this, new ContactEventArgs(contact));
        }

        internal void OnMessageReceived(string text)
        {
            if (MessageReceived != null) MessageReceived(this, new MessageEventArgs(new Message(text)));
        }
    }

    public class Messenger
    {
        public delegate void SynchronizationCompletedHandler(Messenger sender, EventArgs e);
        public delegate void ConversationCreatedHandler(Messenger sender, ConversationEventArgs e);

        public event SynchronizationCompletedHandler SynchronizationCompleted;
        public event ConversationCreatedHandler ConversationCreated;

        private readonly List<Contact> contacts = new List<Contact>();

        public bool Connected { get; private set; }

        /// <summary>The signed-in account; null before Connect.</summary>
        public Owner Owner { get; private set; }

        /// <summary>The contact list: every contact that has started a conversation with this account.</summary>
        public IEnumerable AllList
        {
            get { lock (contacts) return contacts.ToArray(); }
        }

        /// <summary>Signs in; returns once signed in. The owner starts as Offline.</summary>
        public void Connect(string username, string password)
        {
            Owner = new Owner(username);
            Connected = true;
        }

        /// <summary>Fetches the contact list, then raises SynchronizationCompleted on the calling thread.</summary>
        public void SynchronizeList()
        {
            if (SynchronizationCompleted != null) SynchronizationCompleted(this, EventArgs.Empty);
        }

        public void CloseConnection()
        {
            Connected = false;
        }

        /// <summary>
        /// Plays the remote side: contact contactName opens a conversation and sends text. Raises, on the calling thread,
        /// ConversationCreated, then the conversation's ContactJoin, then its MessageReceived, as the network would.
        /// The contact joins AllList. Throws InvalidOperationException when not signed in.
        /// </summary>
        public Conversation SimulateIncoming(string contactName, string text)
        {
            if (!Connected) throw new InvalidOperationException("Not signed in.");
            Contact contact;
            lock (contacts)
            {
                contact = contacts.Find(c => c.Name == contactName);
                if (contact == null)
                {
                    contact = new Contact(contactName);
                    contacts.Add(contact);
                }
            }
            Conversation conversation = new Conversation();
            if (ConversationCreated != null) ConversationCreated(this, new ConversationEventArgs(conversation));
            conversation.OnContactJoin(contact);
            conversation.OnMessageReceived(text);
            return conversation;
        }
    }
}
