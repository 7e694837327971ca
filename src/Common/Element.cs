using DaliCommunication;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using XmlNodeType = System.Xml.XmlNodeType;

namespace Common
{
    /// <summary>
    /// Node of a tree in which one element can sit in several containers at once. container lists
    /// the children, and user lists the containers that hold this element. An element is torn down
    /// in DeleteFromUser once its last user lets it go.
    /// </summary>
    public class Element : IEnumerable
    {
        //############ Elementvariablen ############
        #region Protected

        protected List<UserItem> user;
        /// <summary>
        /// Add, AddAt and Delete keep this list in step with each child's user list.
        /// ContainerItemAddItself and ContainerItemRemoveItself change only this list. Stays null
        /// until the first add or enumeration, so readers check for null or go through Count and
        /// GetElement.
        /// </summary>
        public List<Element> container;
        protected int supressChangeMessages;
        private ChangeMessageListener directChangeMessageListener;
        #endregion

        #region Public
        //
        //Eindeutige GUID des Elements
        public ValidString guid;

        public ChangeMessageListener changeMessageListener = new ChangeMessageListener();
        //maximal jumps for message transfer
        protected byte maxMessageJumps = 2;

        [Browsable(false)]
        public string Name
        {
            get
            {
                // The getter passes the stored key through Resource.GetString. The setter stores
                // the raw value.
                return Resource.GetString(name);

            }
            set
            {
                this.name = value;
            }
        }

        [Browsable(false)]
        public string XmlName
        {
            get
            {
                return this.xmlName;
            }
        }

        protected bool generateToStringMessageWithCountChange = false;
        protected bool SendChangeMessageUpdateWithAdd = false;
        protected bool generateToStringMessageWithDisconnect = false;

        //frei belegbar
        public object tag;

        //Titel
        public ValidString titel;

        [Browsable(false)]
        public virtual ValidString Titel
        {
            get
            {
                // A missing title yields a fresh object each time, and anything written into it is
                // lost.
                if (titel != null) return titel;
                return new ValidString();
            }
        }


        [Browsable(true)]
        public virtual ValidString TitelFull
        {
            get
            {
                return this.Titel;
            }
        }


        //Element kann ggf auch gelöscht werden
        protected bool isClearable;
        [Browsable(false)]
        public bool IsClearable
        {
            get
            {
                return this.isClearable;
            }
        }

        //Ist Container
        protected bool isOnlyContainer;
        [Browsable(false)]
        public bool IsOnlyContainer
        {
            get
            {
                return this.isOnlyContainer;
            }
        }

        //Container wird in Element geschrieben
        protected bool storeContainerInXml;
        [Browsable(false)]
        public bool StoreContainerInXml
        {
            get
            {
                return this.storeContainerInXml;
            }
        }


        //Container soll ohne Nachricht geleert werden
        protected bool clearWithoutMessage;
        [Browsable(false)]
        public bool ClearWithoutMessage
        {
            get
            {
                return this.clearWithoutMessage;
            }
        }

        //Identifier für PropertyGridColor
        protected int propertyGridColorStyleId = 0;
        public int PropertyGridColorStyleId
        {
            get
            {
                return this.propertyGridColorStyleId;
            }
        }



        /// <summary>
        /// Reading this property assigns a new GUID to an element that has none. WriteXml and
        /// GetElementByGuid read the guid field directly. So once GetGuid has been read, the
        /// element is saved as a Link instead of inline.
        /// </summary>
        [Browsable(false)]
        public ValidString GetGuid
        {
            get
            {
                if (guid == null)
                {
                    guid = new ValidString();
                }
                if (guid.Valid == false)
                {
                    Guid newGuid = Guid.NewGuid();
                    guid.ValidText = newGuid.ToString();
                }
                return guid;
            }
        }

        //die J.Name des Objektes ist in dieser Variablen gespeichert
        protected string jsonName = string.Empty;
        public string JsonName
        {
            get
            {
                return jsonName;
            }
        }

        //Zugriff auf ein Kind-Objekt des Containers
        [Browsable(false)]
        public Element this[int i]
        {
            get
            {
                if (i < 0 || container == null || i >= container.Count) return null;
                return container[i];
            }
        }

        public IEnumerator GetEnumerator()
        {
            if (container == null) container = new List<Element>();
            return container.GetEnumerator();
        }

        //Name des Elements
        protected string name = "Element";

        //Name der wird beim Schreiben und Laden in die Xml-Datei verwendet
        protected string xmlName = "Element";

        //
        //#############################################

        //############ Methoden ############

        //Konstruktor
        public Element() { }

        //erw. Konstruktor
        public Element(String parXmlName)
        {
            this.xmlName = parXmlName;
        }

        //Destruktor
        public virtual void Destructor() { }

        [Browsable(false)]
        public virtual string TitelBase { get { return null; } }

        //
        //############ XmlStuff ############
        //

        //ändert den Titel eines Elementes (immer dann benutzen wenn der gewünschte Name ungewiss ist (mit/ohne Indexnummern) oder Unterscheidungen gemacht werden müssen (Groß/Klein)!
        //Methode stellt sicher das es keinen weiteren solchen Titel gibt
        public bool ChangeTitel(Element element, string newTitel)
        {
            //Prüfung auf null
            if (element == null) return false;
            // Tries newTitel unchanged first, then "_1", "_2" and so on. Children with null or
            // invalid titles still take part in this comparison.
            return (this.AutoTitel(element, newTitel, TitleSeperator.UnderScore, false, null));
        }

        public enum TitleSeperator
        {
            None,
            UnderScore,
            Blank
        }


        //ändert automatisch den Titel eines Elementes und hängt ggf. eine Indexzahl für Eindeutigkeit hintendran (einsetzen bevor das neue Element dem Container hinzugefügt wird!)
        //Methode stellt sicher das es keinen weiteren solchen Titel gibt (setzt dazu ggf. einen Zähler hinter den Titel und erhöht diesen bis ein eindeutiger Titel vorliegt)
        public void AutoTitel(Element element, TitleSeperator parSep)
        {
            AutoTitel(element, parSep, null);
        }

        /// <summary>
        /// This overload always appends an index starting at 1. TitelBase "Dimmer" with UnderScore
        /// yields "Dimmer_1", or "Dimmer_2" if that is taken. A null base becomes "BaseClass".
        /// </summary>
        public void AutoTitel(Element element, TitleSeperator parSep, String parTitelBase)
        {
            //Prüfung auf null
            if ((element == null) || (element.titel == null)) return;

            String titleBase;
            if (!string.IsNullOrEmpty(parTitelBase)) titleBase = parTitelBase;
            else titleBase = element.TitelBase;
            if (titleBase == null) titleBase = "BaseClass";
            int i = 0;
            String newTitel;
            do
            {
                i++;
                newTitel = titleBase + SeperatorTitle(parSep) + i;
            } while (this.CheckTitle(ref newTitel, element, false) != string.Empty);
            element.titel.ValidText = newTitel;
        }

        public void AutoTitel(Element element, string titleBase)
        {
            AutoTitel(element, titleBase, TitleSeperator.UnderScore, 0, false);
        }

        public void AutoTitel(Element element, string titleBase, bool useUnderscore, bool startWithIndex)
        {
            AutoTitel(element, titleBase, useUnderscore, startWithIndex, false);
        }

        public void AutoTitel(Element element, string titleBase, bool useUnderscore, bool startWithIndex, bool parUseTitelFull)
        {
            int startIndex = (startWithIndex == true) ? 1 : 0;
            TitleSeperator sep = (useUnderscore == true) ? TitleSeperator.UnderScore : TitleSeperator.None;
            AutoTitel(element, titleBase, sep, startIndex, parUseTitelFull);
        }

        /// <summary>
        /// With start index 0 the bare base is tried first, then the numbered forms from 1. Base
        /// "Lamp" with children "Lamp" and "lamp_1" gives "Lamp_2". A start index of 3 begins at
        /// "Lamp_3".
        /// </summary>
        public void AutoTitel(Element parElement, string parTitleBase, TitleSeperator parSep, int parStartIndex, bool parUseTitelFull)
        {
            int i = 0;
            string temp = parTitleBase;

            // An empty base falls back to TitelBase with an underscore, and parSep and
            // parStartIndex are ignored on this path.
            if (parTitleBase == null || parTitleBase.Length == 0)
            {
                this.AutoTitel(parElement, TitleSeperator.UnderScore);
                return;
            }

            if (parStartIndex <= 0) i = 0;
            else i = parStartIndex;


            if (parElement == null || parElement.titel == null) return;

            while (true)
            {
                if (i != 0) temp = parTitleBase + SeperatorTitle(parSep) + i;
                if (this.CheckTitle(ref temp, parElement, parUseTitelFull).Length == 0)
                {
                    parElement.titel.ValidText = temp;
                    return;
                }
                i++;
            }
        }

        /// <summary>
        /// Returns "IDS_NameInvalid" for null or blank, "IDS_NameAlreadyExists" on a
        /// case-insensitive clash, and "" when free. parTitle comes back trimmed. Children that are
        /// null, invalid or parCurrentElement itself are ignored.
        /// </summary>
        public string CheckTitle(ref string parTitle, Element parCurrentElement, bool parUseTitelFull)
        {
            string retString = "IDS_NameInvalid";
            if (parTitle == null) return retString;
            parTitle = parTitle.Trim();
            if (parTitle.Length == 0) return retString;
            retString = "";
            if (this.container == null) return retString;
            for (int i = 0; i < this.Count; i++)
            {
                Element checkElement = this.GetElement(i);
                if (checkElement == null || checkElement == parCurrentElement || checkElement.Titel == null || checkElement.Titel.Valid == false) continue;

                //harter Titelvergleich
                if (parUseTitelFull == false)
                {
                    if (string.Compare(parTitle, checkElement.Titel.Text, true) == 0)
                    {
                        retString = "IDS_NameAlreadyExists";
                        break;
                    }
                    continue;
                }
                //langer Titelvergleich
                parCurrentElement.Titel.ValidText = parTitle;
                if (string.Compare(parCurrentElement.TitelFull.Text, checkElement.TitelFull.Text, true) == 0)
                {
                    retString = "IDS_NameAlreadyExists";
                    break;
                }
            }
            return retString;
        }

        /// <summary>
        /// Only computes a free name and assigns nothing. The result always has a blank and an
        /// index, starting at 1. A child "Group 1" gives "Group 2", and an empty base gives
        /// "NoBaseName 1".
        /// </summary>
        public string SimulateTitel(string titelBase)
        {
            if (String.IsNullOrEmpty(titelBase)) titelBase = "NoBaseName";
            int i = 1;
            while (true)
            {
                string tempTitel = titelBase + " " + i;
                var checkResult = CheckTitle(ref tempTitel, null, false);
                if (checkResult == "")
                {
                    return tempTitel;
                }
                i++;
            }
        }


        /// <summary>
        /// Case-insensitive, untrimmed, and false when there are no children.
        /// </summary>
        public bool ExistTitle(string parTitle, Element parCurrentElement)
        {
            for (int i = 0; i < this.Count; i++)
            {
                Element checkElement = this.GetElement(i);
                if (checkElement == parCurrentElement || checkElement.Titel == null || checkElement.Titel.Valid == false) continue;
                if (string.Compare(parTitle, checkElement.Titel.Text, true) == 0) return true;
            }
            return false;
        }

        protected string SeperatorTitle(TitleSeperator parSep)
        {
            string seperatorString = "";
            switch (parSep)
            {
                case TitleSeperator.Blank:
                    seperatorString = " ";
                    break;
                case TitleSeperator.UnderScore:
                    seperatorString = "_";
                    break;
                case TitleSeperator.None:
                    break;
            }
            return seperatorString;
        }

        /// <summary>
        /// Returns false and changes nothing when the current text already equals newTitel
        /// (case-sensitive), or when newTitel is empty and the old title is invalid. Example:
        /// newTitel "Output", no start index, children "output" and "Output_1" give "Output_2".
        /// </summary>
        public bool AutoTitel(Element element, string newTitel, TitleSeperator parSep, bool startWithIndex, AutoTitelCompareEventHandler compareEventHandler = null)
        {
            //Prüfung auf null
            if ((element == null) || (element.titel == null) || ((element.titel.Text != null) && (element.titel.Text.CompareTo(newTitel) == 0))) return false;

            //Wenn kein neuer Titel mitgegeben wurde, dann den vorhandenen/alten Titel verwenden (damit ein Titel garantiert wird)
            if ((newTitel == null) || (newTitel.Length == 0))
            {
                if (element.titel.Valid == false) return false;
                newTitel = element.titel.Text;
            }

            int i = 1;
            if (startWithIndex == false)
            {
                i = 0;
            }
            bool flagTitelOk;

            do
            {
                // Candidates go into Text during the search. ValidText is set only once a
                // candidate clashes with no child.
                if (startWithIndex == false && i == 0) element.titel.Text = newTitel;
                else element.titel.Text = newTitel + SeperatorTitle(parSep) + i;
                flagTitelOk = true;

                for (int j = 0; j < Count; j++)
                {
                    Element actElement = container[j];

                    //Prüfung auf null und ob nicht das eigene Element betroffen ist
                    if ((actElement == null) || (actElement == element) || (actElement.Titel == null)) continue;

                    //unterschiedlicher Vergleich
                    if (compareEventHandler != null)
                    {
                        // A handler result of true counts as a clash. The loop ends only at a
                        // candidate for which no child reports one.
                        if (compareEventHandler(element, actElement) == false) continue;
                        flagTitelOk = false;
                        i++;
                        break;  //ins do while gehen
                    }
                    //normal
                    else
                    {

                        if (string.Compare(element.Titel.Text, actElement.Titel.Text, true) == 0)
                        {
                            flagTitelOk = false;
                            i++;
                            break; //ins do while gehen
                        }
                    }
                }
            } while (!flagTitelOk);

            // Marks the found text as valid.
            element.titel.ValidText = element.titel.Text;
            return true;
        }

        /// <summary>
        /// Returns true when parNewTitel is free. The handler receives (child, element, new title)
        /// and true means a clash. On the handler path, children with null or invalid titles are
        /// compared too.
        /// </summary>
        public bool ContianerCheckTitel(Element parElement, string parNewTitel, CheckTitelCompareEventHandler parCompareEventHandler)
        {
            //Prüfung auf null
            if ((parNewTitel == null) || (parNewTitel == String.Empty) || (parElement == null))
            {
                return false;
            }

            for (int j = 0; j < Count; j++)
            {
                Element actElement = GetElement(j);

                //Prüfung auf null und ob nicht das eigene Element betroffen ist
                if ((actElement == null) || (actElement == parElement)) continue;

                //unterschiedlicher Vergleich
                if (parCompareEventHandler != null)
                {
                    if (parCompareEventHandler(actElement, parElement, parNewTitel) == true) return false;
                }
                //normal
                else
                {
                    if (actElement.Titel == null || actElement.Titel.Valid == false) continue;
                    if (string.Compare(actElement.Titel.Text, parNewTitel, true) == 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        //
        //############ ChangeMessages ############
        //

        private bool MessageNeeded()
        {
            //es wird gerade nicht erwünscht ChangeMessages zu versenden
            if (supressChangeMessages > 0) return false;

            //
            if ((directChangeMessageListener != null) || (changeMessageListener.ExistListener()) || (user != null)) return true;
            // Reached only when no receiver of any kind exists. A user list that exists but is
            // empty still counts as a receiver above, so MessageNeeded stays true once any
            // container has held this element.
            return false;
        }


        //Verschickt eine Änderungsmeldung
        public virtual void SendMessage(Common.ChangeMessage message)
        {
            //es wird gerade nicht erwünscht ChangeMessages zu versenden
            if (supressChangeMessages > 0) return;

            //die Message continueur ist automatisch immer der Sender wenn nicht anders gewünscht
            if (message.source == null) message.source = this;

            //direkter Benachrichtigungsempfänger vorhanden
            if (directChangeMessageListener != null) directChangeMessageListener.SendChangeMessage(message);

            //ist der Loader nicht der Container, wird die message dem Loader weitergegeben (der Loader leitet an die entsprechenden Empfänger weiter)
            if (changeMessageListener.ExistListener())
            {
                // The message carries this element's listener into ChangeMessageCenter.
                message.changeMessageListener = changeMessageListener;
                ChangeMessageCenter.SendChangeMessage(message);
            }


            //user benachrichten
            if (user != null)
            {
                // Each user is a container that holds this element, and its UserItem filter
                // decides what travels up to it. Every forwarded message is a new ChangeMessage
                // built from this one.
                for (int i = 0; i < UserCount; i++)
                {
                    // The user that is the message source is skipped, so a message never returns
                    // to the element that sent it. A message whose jumps exceeds maxMessageJumps,
                    // for example 3 against the default 2, stops here but still reached the direct
                    // and central listeners above.
                    UserItem temp = user[i];

                    //eigene Message nicht nochmal empfangen
                    if (message.source == temp.user) continue;

                    //wurden zuviele "Sprünge" gemacht, wird nicht weiter verteilt
                    if (message.jumps > this.maxMessageJumps) continue;

                    //internen Filter abprüfen
                    switch (temp.messageFilter)
                    {
                        //
                        //###### alle MessageTypen akzeptiert ######
                        case TypeMessageFilter.All:
                            temp.user.SendMessage(new ChangeMessage(message));
                            break;

                        //
                        //###### nur ChangeMessages für das aktuelle Element werden weitergegeben ######
                        case TypeMessageFilter.OnlyChangeElement:
                            // Forwards only messages whose element is this element itself.
                            if (message.element != this) break;
                            temp.user.SendMessage(new ChangeMessage(message));
                            break;

                        //
                        //###### nur MessageTyp "AddRemove" werden an die User Elemente weitergeleitet ######
                        case TypeMessageFilter.OnlyAddRemove:
                            if ((message.type != TypeMessage.AddElement) && (message.type != TypeMessage.RemoveElement)) break;
                            temp.user.SendMessage(new ChangeMessage(message));
                            break;

                        //
                        //###### User verlangt nur ChangeMessages wenn der ChangeMessageTyp nicht in der Liste enthalten ist
                        case TypeMessageFilter.ChangeMessageFilterNegativ:
                            // Blocks only ChangeValue messages whose name is in the list. All
                            // other types pass, and so does everything when the list or the name
                            // is null.
                            if (message.type == TypeMessage.ChangeValue)
                            {
                                if (temp.changeMessageFilter != null && message.name != null && temp.changeMessageFilter.Exist(message.name)) break;

                            }
                            temp.user.SendMessage(new ChangeMessage(message));
                            break;

                        //
                        //###### User verlangt nur ChangeMessages wenn der ChangeMessageTyp in der Liste enthalten ist
                        case TypeMessageFilter.ChangeMessageFilterPositiv:
                            // ChangeValue passes only if its name is listed, or when the list or
                            // the name is null. All other message types always pass.
                            if (message.type == TypeMessage.ChangeValue)
                            {
                                if (temp.changeMessageFilter != null && message.name != null && temp.changeMessageFilter.Exist(message.name) == false) break;
                            }
                            temp.user.SendMessage(new ChangeMessage(message));
                            break;

                        //
                        //###### zusätzlich zu Add/Remove nur änderungen von ChangeMessages wenn der ChangeMessageTyp in der Liste enthalten ist
                        case TypeMessageFilter.OnlyChangeMessageFilterPositiv:
                            // Forwards ChangeValue messages only. Add and Remove messages are not
                            // forwarded under this filter. Without a list nothing passes, and a
                            // message with a null name always passes.
                            if (message.type == TypeMessage.ChangeValue && temp.changeMessageFilter != null)
                            {
                                if (message.name == null || temp.changeMessageFilter.Exist(message.name))
                                {
                                    temp.user.SendMessage(new ChangeMessage(message));
                                }
                            }
                            break;

                        //
                        //###### zusätzlich zu Add/Remove nur änderungen von ChangeMessages wenn der ChangeMessageTyp nicht in der Liste enthalten ist
                        case TypeMessageFilter.OnlyChangeMessageFilterNegativ:
                            // Same as the positive variant except that listed names are the ones
                            // held back. Without a list nothing passes.
                            if (message.type == TypeMessage.ChangeValue && temp.changeMessageFilter != null)
                            {
                                if (message.name == null || temp.changeMessageFilter.Exist(message.name) == false)
                                {
                                    temp.user.SendMessage(new ChangeMessage(message));
                                }
                            }
                            break;
                    }
                }
            }
        }


        public void SendChangeMessage(string name)
        {
            Common.ChangeMessage message = new Common.ChangeMessage(this, TypeMessage.ChangeValue, name);

            SendMessage(message);

            // The children receive the same message instance that SendMessage already stamped with
            // a source. The base hook does nothing.
            if (container != null)
            {
                for (int i = 0; i < container.Count; i++)
                {
                    Element element = GetElement(i);
                    if (element != null) element.ChangeMessageInformContainerItems(message);
                }
            }
        }

        /// <summary>
        /// The source is set before SendMessage, so the user equal to originalSource is the one
        /// skipped. This overload informs this element itself through
        /// ChangeMessageInformContainerItems, not its children.
        /// </summary>
        public void SendChangeMessage(string name, Element originalSource)
        {
            Common.ChangeMessage message = new Common.ChangeMessage(this, TypeMessage.ChangeValue, name);
            message.source = originalSource;

            SendMessage(message);

            ChangeMessageInformContainerItems(message);
        }

        public virtual void ChangeMessageInformContainerItems(Common.ChangeMessage message)
        {
        }



        //
        //############ ChangeMessagesUpdate ############
        //

        //function for override
        public virtual void SendChangeMessageUpdate(Element item)
        {
        }

        //Update für eigenes Element
        public void SendChangeMessageUpdate()
        {
            SendChangeMessageUpdate(this);
        }


        //
        //############ DirectMessageListener ############
        //
        public void AddDirectMessageListener(ChangeMessageEventHandler receiverFunction, TypeMessageFilter messageFilter, StringContainer messageFilterList)
        {
            // Created on first use and never reset, so MessageNeeded keeps reporting true after
            // every handler has been removed.
            if (directChangeMessageListener == null) directChangeMessageListener = new ChangeMessageListener();
            directChangeMessageListener.Add(receiverFunction, messageFilter, messageFilterList, null);
        }

        public void RemoveDirectMessageListener(ChangeMessageEventHandler receiverFunction)
        {
            if (directChangeMessageListener != null) directChangeMessageListener.Remove(receiverFunction);
        }


        //
        //############ Information Items ############
        //

        //DataItemDiscriptor fuer den Dateninterface erfragen
        public virtual DataItemDiscriptor GetDataItemDiscriptorByName(string parName)
        {
            // Depth-first, and the first child that knows the name wins. The base itself describes
            // nothing.
            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);
                if (element != null)
                {
                    DataItemDiscriptor discriptor = element.GetDataItemDiscriptorByName(parName);
                    if (discriptor != null) return discriptor;
                }
            }
            return null;
        }

        //DataItemDiscriptorList fuer den Datenfilter fuellen
        public static void FillDataItemDiscriptorListStatic(DataItemDiscriptorList list, bool onlyDefault)
        {
            // onlyDefault has no effect here.
            list.AddItem("xmlName");
            list.AddItem("name");
            list.AddItem("toString");
        }

        public virtual void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax,
            ElementFilter parElementFilter)
        {
            FillDataItemDiscriptorList(list, onlyDefault, deep, deepMax);
        }

        //DataItemDiscriptorList fuer den Datenfilter fuellen
        public virtual void FillDataItemDiscriptorList(DataItemDiscriptorList list, bool onlyDefault, int deep, int deepMax)
        {
            // deep counts the levels left and deepMax caps where adding starts. With deep 4 and
            // deepMax 2, the top two levels add nothing and the two below them do. The base names
            // are added only when onlyDefault is false.
            if (deep <= deepMax && deep > 0)
            {
                if (!onlyDefault)
                {
                    list.AddItem("xmlName");
                    list.AddItem("name");
                    list.AddItem("toString");
                }
            }
            // Recurses only while deep is above 1, so deep 1 covers this element alone.
            if (deep > 1)
            {
                if (container != null)
                {
                    foreach (var item in container)
                    {
                        item.FillDataItemDiscriptorList(list, onlyDefault, deep - 1, deepMax);
                    }
                }
            }
        }

        //Item-String fuer ein Datenfilter-Discriptor erfragen
        public string GetDataItemString(string s)
        {
            DataItemDiscriptor discriptor = new DataItemDiscriptor(s);
            return GetDataItemString(discriptor);
        }

        //Item-String fuer ein Datenfilter-Discriptor erfragen
        public string GetDataItemString(DataItemDiscriptor discriptor)
        {
            StringObject so = GetDataItemStringObject(discriptor);
            // An Invalid value reads as null.
            if (so == null || so.status == TypeStringObjcetState.Invalid) return null;
            return so.text;
        }

        //Item-String fuer ein Datenfilter-Discriptor erfragen
        public StringObject GetDataItemStringObject(string s)
        {
            DataItemDiscriptor discriptor = new DataItemDiscriptor(s);
            return GetDataItemStringObject(discriptor);
        }

        private int debugCounter;
        //Item-String fuer ein Datenfilter-Discriptor erfragen
        public virtual StringObject GetDataItemStringObject(DataItemDiscriptor discriptor)
        {
            StringObject so = null;
            if (discriptor == null) return null;
            // Range descriptors bypass the name lookup. "guid" yields null when there is no guid,
            // and never creates one.
            if (discriptor.EnableRange == true) return GetDataItemRangeStringObject(discriptor);

            switch (discriptor.Name)
            {
                case "guid":
                    if (guid != null) return guid.ToStringObject();
                    break;
                case "name":
                    return new StringObject(Name);
                case "xmlName":
                    return new StringObject(xmlName);
                case "toString":
                    return new StringObject(ToString());

                // Unknown names are asked of the children depth-first, and the first non-null
                // answer wins.
                default:
                    debugCounter++;
                    if (container != null)
                    {
                        for (int i = 0; i < Count; i++)
                        {
                            Element element = GetElement(i);
                            if (element != null)
                            {
                                so = element.GetDataItemStringObject(discriptor);
                                if (so != null) break;
                            }
                        }
                    }
                    debugCounter--;
                    break;
            }
            return so;
        }


        //Datenbereich kann abgefraagt werden
        public StringObject GetDataItemRangeStringObject(DataItemDiscriptor discriptor)
        {
            // Starts from an empty range that every descendant may widen.
            ValueRange valueRange = new ValueRange();
            CaptureValueRange(discriptor.Name, ref valueRange);
            if (discriptor.DataItemEditor != null)
            {
                return discriptor.DataItemEditor.ToStringObject(valueRange);
            }
            return valueRange.ToStringObject(discriptor);
        }

        //Grenzen des Datenbereichs abfragen (Minima, Maxima) falls range = true
        public void CaptureValueRange(string parName, ref ValueRange parValueRange)
        {
            this.CaptureValueRange(parName, ref parValueRange, false);
        }
        public virtual void CaptureValueRange(string parName, ref ValueRange parValueRange, bool parRealChanged)
        {

            if (container != null)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    container[i].CaptureValueRange(parName, ref parValueRange, parRealChanged);
                }
            }
        }
        //grab Parameter by name
        public virtual ValidBase GetParameterByName(string name)
        {
            if (container != null)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    ValidBase xbase = container[i].GetParameterByName(name);
                    if (xbase != null) return xbase;
                }
            }
            return null;
        }

        public virtual ButtonParameterContainer GetButtonParameterContainer(uint parButtonFilter)
        {
            return GetButtonParameterContainer();
        }
        public virtual ButtonParameterContainer GetButtonParameterContainer()
        {
            return null;
        }


        //
        //################ SetDaliItem ##############
        //
        //Daten in Item einschreiben
        public virtual bool CheckDataItem(string name, DataItemDiscriptor discriptor, ref string valueString,ref string parError)
        {

            // true for a childless element. Stops at the first child that refuses. valueString is
            // shared by ref, so a child may rewrite it for the children after it.
            if (Count > 0)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (container[i].CheckDataItem(name, discriptor, ref valueString,ref parError) == false) return false;
                }
                return true;
            }
            return true;
        }

        public virtual bool SetDataItem(string name, DataItemDiscriptor discriptor, ref string valueString, ref string parError)
        {

            // Every child is asked even after a failure. A childless element reports false,
            // whereas CheckDataItem reports true.
            if (Count > 0)
            {
                bool retValue = true;
                for (int i = 0; i < this.Count; i++)
                {
                    if (container[i].SetDataItem(name, discriptor, ref valueString,ref parError) == false) retValue = false;
                }
                return retValue;
            }
            return false;
        }


        public bool SetPropertyByString(string parPropertyName, string parValueString, bool parOnlyIfInvalid)
        {
            DataItemDiscriptor discriptor;
            // With parOnlyIfInvalid, an existing valid parameter is left alone and false is
            // returned.
            if (parOnlyIfInvalid)
            {
                ValidBase propertyBase = this.GetParameterByName(parPropertyName);
                if (propertyBase != null && propertyBase.Valid == true) return false;
            }
            discriptor = this.GetDataItemDiscriptorByName(parPropertyName);
            if (discriptor != null)
            {
                string strError = null;
                bool b = false;
                // An editor replaces the element's own check. The value string, possibly rewritten
                // by the check, is written only after the check passes. The error text is dropped.
                if (discriptor.DataItemEditor != null)
                {
                    b = discriptor.DataItemEditor.CheckDataItem(ref parValueString, ref strError);
                }
                else
                {
                    b = this.CheckDataItem(parPropertyName, discriptor, ref parValueString, ref strError);
                }
                if (b) b = this.SetDataItem(parPropertyName, discriptor, ref parValueString, ref strError);
                return b;
            }
            return false;
        }




        //
        //############ Process ############
        //
        public virtual bool StartProcess(string parProcessId, Progress parProgress, object parParameter)
        {
            bool retValue = false;

            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);
                // |= does not short-circuit, so every child starts the process.
                if (element != null) retValue |= element.StartProcess(parProcessId, parProgress, parParameter);
            }

            return retValue;
        }


        public void SetInvalid()
        {
            SetInvalid(null, null);
        }
        public virtual void SetInvalid(DataItemDiscriptorList parList, object parTag)
        {
            if (container == null || container.Count == 0) return;

            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);
                if (element != null) element.SetInvalid(parList, parTag);
            }
        }

        public bool ExistAllDataItemDiscriptors(DataItemDiscriptorList parList)
        {
            // An empty or null list counts as not found. Names found in the tree are removed from
            // a copy, and true means none were left.
            if (parList == null || parList.Count == 0) return false;
            StringContainer tempContainer = parList.ToStringContainer();
            RemoveExistingDataItemDiscriptors(tempContainer);
            if ((tempContainer != null) && (tempContainer.Count == 0)) return true;
            return false;
        }

        public virtual void RemoveExistingDataItemDiscriptors(StringContainer parList)
        {
            if (parList == null || parList.Count == 0 || container == null || container.Count == 0) return;

            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);
                // Stops descending once every name has been found.
                if (element != null && parList.Count > 0) element.RemoveExistingDataItemDiscriptors(parList);
            }
        }

        public virtual bool ExistProperty(string parName, bool parOnlyIfWritePossible)
        {
            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);
                if (element != null && element.ExistProperty(parName, parOnlyIfWritePossible) == true) return true;
            }
            return false;
        }


        //
        //
        //############ Container Management ############
        //
        //

        //
        //Methoden des Managements
        //


        //Objekt zu Liste hinzufügen
        public virtual int Add(Element item)
        {
            // The default filters come from the overridable hooks, so subclasses choose the
            // default filtering per child.
            return Add(item, GetDefaultAddMessageFilter(item), GetDefaultAddChangeMessageFilterList(item));
        }

        public int Add(Element item, TypeMessageFilter messageFilter)
        {
            return Add(item, messageFilter, null);
        }


        public virtual int Add(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            //Prüfung auf null
            if (item == null) return -1;

            //Container falls noch nicht angelegt
            if (container == null)
            {
                container = new List<Element>();
            }

            // Adding an element that is already a child changes nothing: it sends no message, does
            // not register a user again, and returns the existing index.
            int index = container.IndexOf(item);
            try
            {
                //falls Element noch nicht im Container enthalten ist
                if (index < 0)
                {
                    // The child is listed before it registers this container as its user, and both
                    // happen before any message. Receivers therefore see the new child in place.
                    container.Add(item);

                    item.AddToUser(this, messageFilter, changeMessageFilter);

                    index = container.Count - 1;

                    ChangeMessage message = null;

                    //eigene Änderungsmeldung
                    if (this.MessageNeeded())
                    {
                        message = new Common.ChangeMessage(item, TypeMessage.AddElement);
                        this.SendMessage(message);
                    }

                    //extra ChangeToString-Meldung bei jedem Element-Zugang
                    if (generateToStringMessageWithCountChange == true)
                    {
                        message = new Common.ChangeMessage(this, TypeMessage.ChangeValue, "toString");
                        this.SendMessage(message);
                    }

                    //ChangeMessageUpdate aussenden falls gefordert
                    if (SendChangeMessageUpdateWithAdd == true)
                    {
                        item.SendChangeMessageUpdate();
                    }
                }
            }
            catch
            {
                // An exception from AddToUser or from a receiver is swallowed. The item stays in
                // the list and its index is still returned.
                return index;
            }
            return index;
        }


        //füge ein Objekt an bestimmte Stelle im Container ein (letzte Stelle im Container ist Count(), Array geht immer von 0 los d.h. letzte Stelle im Array Count-1)
        public int AddAt(int pos, Element item)
        {
            //Prüfung auf null
            if (item == null) return -1;

            //neues Element in die Gerätestruktur einbinden falls noch nicht enthalten
            if (container == null) container = new List<Element>();

            //falls Element noch nicht im Container enthalten ist
            int index = container.IndexOf(item);
            if (index < 0)
            {
                // pos must lie in 0..Count, or List.Insert throws ArgumentOutOfRangeException.
                // This method does not catch it. A duplicate is not moved.
                container.Insert(pos, item);
                item.AddToUser(this, GetDefaultAddMessageFilter(item), GetDefaultAddChangeMessageFilterList(item));
                // This equals pos, since the item was not in the list before.
                index = container.IndexOf(item);



                ChangeMessage message = null;
                //eigene Änderungsmeldung
                if (this.MessageNeeded())
                {
                    message = new Common.ChangeMessage(item, TypeMessage.AddElement);
                    this.SendMessage(message);
                }

                //extra ChangeToString-Meldung bei jedem Element-Zugang
                if (generateToStringMessageWithCountChange == true)
                {
                    message = new Common.ChangeMessage(this, TypeMessage.ChangeValue, "toString");
                    this.SendMessage(message);
                }


                //ChangeMessageUpdate aussenden falls gefordert
                if (SendChangeMessageUpdateWithAdd == true)
                {
                    item.SendChangeMessageUpdate();
                }
            }

            //Ergebnis liefern (container.Count falls letztes Element, container.Count-1 falls vorletztes Element, usw.
            return index;
        }


        //Hilfsfunktion zum Ermitteln des UserContextes von item im container
        public UserItem GetUserItemByUser(Element item)
        {
            // Matches by reference. Callers create or check user before calling, because this loop
            // reads it directly.
            for (int i = 0; i < user.Count; i++)
            {
                try
                {
                    if (user[i].user == item) return user[i];
                }
                catch { continue; }
            }
            return null;
        }

        public virtual void AddToUser(Element item, TypeMessageFilter messageFilter, StringContainer changeMessageFilter)
        {
            if (user == null) user = new List<UserItem>();

            //falls das Element noch nicht enthalten ist, wird es zu der Liste der User hinzugefügt
            if (GetUserItemByUser(item) == null)
            {
                // Registers each container once. A second add by the same container keeps the
                // filter settings from the first.
                user.Add(new UserItem(item, messageFilter, changeMessageFilter));
            }
        }


        //Akt.item einzeln löschen (gleichzeitig wird diese aus der Gerätestruktur entfernt (swappen post verhilft...)
        // besser ist mit "Kill" eine neue Gerätestruktur auszulesen
        public int Delete(Element item)
        {
            // Sends messages and lets the last user's removal destroy item. The extra toString
            // message is sent only when item was found.
            int index = Delete(item, true, false, false);
            if (this.generateToStringMessageWithDisconnect == true && index >= 0) SendChangeMessage("toString");
            return index;
        }

        //lösche in dieser Element den Container
        public virtual int Delete(Element item, bool flagSendMessage, bool blockToStringMessage, bool parLastSurvive)
        {
            if (container == null) return -1;

            // Messages below are sent whenever flagSendMessage is set and item is non-null, even
            // when item was not in the list and the index is -1.
            int index = container.IndexOf(item);
            if (index != -1)
            {
                // The child drops this container from its user list before it leaves the list. If
                // that was its last user, the child clears its own container, reports its removal
                // and runs Destructor while still listed here.
                item.DeleteFromUser(this, parLastSurvive, blockToStringMessage);
                container.Remove(item);
            }

            //eigene Änderungsmeldung erzeugen
            if ((flagSendMessage == true) && (item != null))
            {
                if (this.MessageNeeded())
                {
                    SendMessage(new Common.ChangeMessage(item, TypeMessage.RemoveElement));
                }

                //extra ChangeToString-Meldung bei jedem Element-Zugang
                if (this.generateToStringMessageWithCountChange == true && blockToStringMessage == false)
                {
                    SendMessage(new Common.ChangeMessage(this, TypeMessage.ChangeValue, "toString"));
                }

                //ChangeMessageUpdate aussenden falls gefordert
                if (SendChangeMessageUpdateWithAdd == true)
                {
                    // Passes this container, not the removed item, to the update hook.
                    item.SendChangeMessageUpdate(this);
                }
            }

            return index;
        }

        //lösche den in parameter "item" enthaltenen Usercontext aus diesem element
        public virtual void DeleteFromUser(Element item, bool parLastSurvive, bool blockToStringMessage)
        {
            //falls Element enthalten ist wird der dazugehörende UserContext "item" gelöscht
            //Prüfung auf null
            if (user == null) return;

            //passende UserItem holen
            UserItem tempUser = GetUserItemByUser(item);

            if (item != null)
            {
                try
                {
                    user.Remove(tempUser);
                }
                catch { }
            }

            // Ownership works like a reference count. Only the element whose last user is gone
            // clears its children, and each child then survives only if another container still
            // holds it. With parLastSurvive the element stays alive with no users.
            if ((user.Count == 0) && (!parLastSurvive))
            {
                //Clear Container
                ClearContainer(blockToStringMessage);

                //eigene Änderungsmeldung
                if (this.MessageNeeded())
                {
                    SendMessage(new Common.ChangeMessage(this, TypeMessage.RemoveElement));
                }

                //Element und alle Kind Element aus der Gerätestruktur entfernen
                Destructor();
            }
            else
            {
                if (generateToStringMessageWithDisconnect == true)
                {
                    int i = 0;
                    blockToStringMessage = (i != 0);
                    if (i != 0) SendChangeMessage("toString");
                }
            }
        }


        public void ClearContainer()
        {
            ClearContainer(false);
        }
        public virtual void ClearContainer(bool blockToStringMessage)
        {
            // An empty or missing container sends nothing, not even the toString refresh.
            if (container == null || container.Count == 0) return;

            //zuerst eine Message schicken, das alles gelöscht wird (block toString-Message)
            if (MessageNeeded())
            {
                this.SendMessage(new Common.ChangeMessage(this, TypeMessage.ClearContainer));
            }
            //Container löschen
            for (int i = container.Count - 1; i >= 0; i--)
            {
                // Any exception ends the clearing early. The remaining children stay, and the
                // closing toString message is not sent.
                try
                {
                    Element element = container[i];

                    //Element wird gelöscht ohne eine Message ( block toString-Message )
                    if (clearWithoutMessage == true)
                    {
                        // Neither branch sends a per-item RemoveElement, because flagSendMessage
                        // is false in both. They differ only in the blockToStringMessage passed
                        // down to a child that clears itself because this was its last user.
                        Delete(element, false, false, false);
                    }
                    else
                    {
                        Delete(element, false, true, false);
                    }
                }
                catch { return; }
            }

            //Container von diesem Element ist am Ende leer also erfolgt noch ein toString-Refresh
            if (this.generateToStringMessageWithCountChange == true)
            {
                SendMessage(new Common.ChangeMessage(this, TypeMessage.ChangeValue, "toString"));
            }
        }


        public void DestroyContainer()
        {
            DestroyContainer(false);
        }
        public virtual void DestroyContainer(bool blockToStringMessage)
        {
            // Unlike ClearContainer, this sends the ClearContainer message without asking
            // MessageNeeded. SendMessage still drops it while messages are suppressed.
            if (container == null || container.Count == 0) return;

            //zuerst eine Message schicken, das alles gelöscht wird
            this.SendMessage(new Common.ChangeMessage(this, TypeMessage.ClearContainer));
            //Container löschen
            for (int i = container.Count - 1; i >= 0; i--)
            {
                try
                {
                    Element element = container[i];
                    if ((clearWithoutMessage == true) || (blockToStringMessage == true))
                    {
                        // Destroy removes the child from every container that holds it, not only
                        // from this one. DestroyContainer therefore also detaches shared children
                        // that ClearContainer would leave alive elsewhere.
                        element.Destroy(true, this);
                    }
                    else
                    {
                        element.Destroy(false, this);
                    }
                }
                catch { return; }
            }

            //Container von diesem Element ist am Ende leer also erfolgt noch ein toString-Refresh
            if (this.generateToStringMessageWithCountChange == true)
            {
                SendMessage(new Common.ChangeMessage(this, TypeMessage.ChangeValue, "toString"));
            }
        }


        //löscht den Container ab der Stelle sortiert nach den ältesten Elementen beginnend
        public void DestroyOldestElements(int parCount)
        {
            // parCount is a position, not an amount. With parCount 2 the items at positions 2, 1
            // and 0 are destroyed, which is three items. parCount must be below Count. Going
            // downwards keeps the lower positions valid while the list shrinks.
            for (int i = parCount; i >= 0; i--)
            {
                Element xElement = container[i];
                if (xElement != null)
                {
                    // Silences the doomed element itself. The containers it is deleted from decide
                    // their own messages in Destroy.
                    xElement.supressChangeMessages = 1;
                    xElement.Destroy(true, this);
                }
            }
            // A single CleanUp message stands in for the per-item messages the loop skipped.
            SendMessage(new ChangeMessage(this, TypeMessage.CleanUp));
        }

        public void Destroy()
        {
            Destroy(false, null);
        }
        //übergibt allen UserElementen dieses Element als Vernichtungsbefehl
        public virtual void Destroy(bool blockToStringMessage, Element sourceContainer)
        {
            // Runs backwards because each Delete removes that entry from user. Only
            // sourceContainer is spared the RemoveElement message. Once the last user is gone,
            // DeleteFromUser clears this element's container and calls Destructor.
            if (user != null)
            {
                for (int i = user.Count - 1; i >= 0; i--)
                {
                    Element temp = user[i].user;

                    if (temp == sourceContainer)
                    {
                        temp.Delete(this, false, blockToStringMessage, false);
                    }
                    else
                    {
                        temp.Delete(this, !clearWithoutMessage, blockToStringMessage, false);
                    }
                }
            }
        }

        /// <summary>
        /// Children are handed to item first, so they hold a second user before this element is
        /// deleted from its containers. Otherwise deleting this would clear them along with it.
        /// Each former container receives item at the end of its list, not at this element's old
        /// position.
        /// </summary>
        public void ReplaceBy(Element item)
        {
            if (container != null) 
            {
                foreach (var xContainerItem in container)
                {
                    item.Add(xContainerItem);
                }
            }
            // Runs backwards because each Delete removes the matching entry from user. user must
            // be non-null here.
            for (int i = user.Count - 1; i >= 0; i--)
            {
                Element temp = user[i].user;
                temp.Delete(this);
                temp.Add(item);
            }
        }

        //prüft ob das gegebene Objekt direkt im Container vorhanden ist. wenn nicht, wird false zurückgegeben
        public bool Contains(Element element)
        {
            if (container != null) return container.Contains(element);
            return false;
        }

        //prüft ob das gegebene Objekt direkt im Container vorhanden ist. wenn nicht, wird in allen containern darunter geprüft
        public bool ContainsAny(Element element)
        {
            if (Contains(element)) return true;

            if (container != null)
            {
                for (int i = 0; i < Count; i++)
                {
                    Element tempElement = GetElement(i);
                    if (tempElement.ContainsAny(element)) return true;
                }
            }
            return false;
        }

        //
        //######## Anzahl der Elementinstanzen ################
        //

        //
        public bool Up(Common.Element parElement)
        {
            // Fewer than two children, the first child or an unlisted element leave the order
            // unchanged.
            if (Count <= 1) return false;
            int index = container.IndexOf(parElement);
            if (index > 0)
            {
                container.Remove(parElement);
                container.Insert(index - 1, parElement);
                SendMessage(new Common.ChangeMessage(parElement, Common.TypeMessage.ChangeOrderUp));
                return true;
            }
            return false;
        }

        //
        public bool Down(Common.Element parElement)
        {
            if (Count <= 1) return false;
            int index = container.IndexOf(parElement);
            if (index >= 0 && index < (Count - 1))
            {
                container.Remove(parElement);
                container.Insert(index + 1, parElement);
                SendMessage(new Common.ChangeMessage(parElement, Common.TypeMessage.ChangeOrderDown));
                return true;
            }
            return false;
        }

        //Kopie von dem Objekt erzeugen
        public virtual Element MakeClone(String copyExtension, Element parSystem)
        {
            return null;
        }


        //kopiert die Elemente von dem Container in eine ElementContainer Instanz, die normalerweise an das Element (den Anfrager) uebergeben wird
        public ElementContainer CopyContainerIntoElementContainer()
        {
            ElementContainer ec = new ElementContainer();
            for (int i = 0; i < Count; i++)
            {
                ec.Add(GetElement(i));
            }
            return ec;
        }

        //liefert zurück wieviele Kind-Objekte im Container enthalten sind
        [Browsable(false)]
        public int Count
        {
            get
            {
                if (container != null) return container.Count;
                else return 0;
            }
        }

        //Index eines Elements zurück geben.
        public int GetIndexOfElement(Element parElement)
        {
            return GetIndexOfElement(parElement, -1);
        }
        public int GetIndexOfElement(Element parElement, int parDefaultValue)
        {
            // A null element or a missing container yields parDefaultValue. An element that is
            // simply not listed yields -1.
            if (container != null && parElement != null)
            {
                return container.IndexOf(parElement);
            }
            return parDefaultValue;
        }

        //Index eines Kind-Objektes aus dem Container zurückgeben (von 0 ... Count - 1)  2010/03/19 mit neuer Prüfung auf index < container.Count
        public Element GetElement(int index)
        {
            if ((container != null) && (index < container.Count) && (index >= 0)) return container[index];
            return null;
        }

        //gibt ein Element des Containers zurück und berücksichtigt die Filtervorschrift (index bezieht sich nur auf die gefilterten Objekte im Container)
        public Element GetElement(int index, string filterString)
        {
            // filterString has the form "property,value", compared case-insensitively. With
            // children Lamp, Sensor, Lamp and filter "xmlName,Lamp", index 1 returns the third
            // child. Parts after the second are ignored.
            if (container == null) return null;
            // The bound is the full child count, not the number of matches.
            if (index < 0 || index >= container.Count) return null;
            if (filterString == null) return GetElement(index);
            string[] s = filterString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Fewer than two parts match nothing.
            if (s.Length < 2) return null;

            int newIndex = 0;
            for (int i = 0; i < container.Count; i++)
            {
                if (FilterCheckElement(container[i], s[0].Trim(), s[1].Trim()))
                {
                    if (newIndex == index) return container[i];
                    newIndex++;
                }
            }
            return null;
        }


        //Methode liefert die Anzahl der im Container vorkommenden Objekte z.B. Anzahl der Besucher etc...
        public int CountOfXmlName(String searchXmlName)
        {
            int count = 0;
            if (container != null)
            {
                String temp;
                for (int i = 0; i < Count; i++)
                {
                    Element t = container[i];
                    temp = searchXmlName;
                    if (String.Compare(temp, t.xmlName, true) == 0)
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        //prüft ob in der container Liste ein Element mit gegebener xmlName vorhanden ist falls dort ein Elementvorkommen liefert die Methode eine referenz auf dieses Element
        //falls dort nichts vorkommt wird null geliefert, wenn es mehrere gibt wird das erste geliefert.
        //somit kann entschieden werden ob ein Element für die selbe Funktion bereits vorhanden ist (z.B. Settings,..)
        public Element GetElementByXmlName(String searchXmlName)
        {
            // First match, case-insensitive. Any exception reads as null.
            if (container == null) return null;

            try
            {
                for (int i = 0; i < Count; i++)
                {
                    Element t = container[i];
                    if (string.Compare(searchXmlName, t.xmlName, true) == 0)
                    {
                        return t;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        //prüft ob in der container Liste ein Element mit gegebener xmlName vorhanden ist falls dort ein Elementvorkommen liefert die Methode eine referenz auf dieses Element
        //falls dort nichts vorkommt wird null geliefert, solange bis das index-Element geliefert wird (erste Index Zählung ist 0). falls index Element nicht gedunden wird, wird null geliefert
        //somit kann entschieden werden ob ein Element für die selbe Funktion bereits vorhanden ist (z.B. Settings,..)
        public Element GetElementByXmlName(String searchXmlName, int index)
        {
            if (container == null) return null;
            // index counts matches only, but is bounded by the full child count.
            if (index < 0 || index >= container.Count) return null;

            int j = 0;
            for (int i = 0; i < container.Count; i++)
            {
                Element t = container[i];
                if (string.Compare(searchXmlName, t.XmlName, true) == 0)
                {
                    if (j == index) return container[i];
                    j++;
                }
            }
            return null;
        }

        //prüft ob in der container Liste das Element gefunden wird falls dort ein Elementvorkommen liefert die Methode eine referenz auf dieses Element, oder sich selber.
        //falls dort nichts vorkommt wird null geliefert
        public Element GetElementByGuid(string parGuid)
        {
            // parDeep 1 searches this element and its direct children, and 2 adds grandchildren. 0
            // checks only this element. The comparison ignores case and uses the guid field, so no
            // GUIDs are created.
            return GetElementByGuid(parGuid, 1);
        }

        //prüft ob in der container Liste das Element gefunden wird falls dort ein Elementvorkommen liefert die Methode eine referenz auf dieses Element, oder sich selber.
        //falls dort nichts vorkommt wird null geliefert
        public Element GetElementByGuid(string parGuid, int parDeep)
        {

            //selbst Guid vergleichen
            if (guid != null && guid.Valid && string.Compare(parGuid, guid.Text, true) == 0) return this;
            //falls nicht, dann Container Elemente

            parDeep--;
            if (parDeep >= 0 && container != null)
            {
                try
                {
                    for (int i = 0; i < Count; i++)
                    {
                        Element t = container[i];
                        if (t != null)
                        {
                            Element sresult = t.GetElementByGuid(parGuid, parDeep);
                            if (sresult != null) return sresult;
                        }
                    }
                    return null;
                }
                catch { }
            }
            return null;
        }

        public virtual bool FilterCheckElement(Element e, string filterTyp, string filterParameter)
        {
            if (e != null)
            {
                StringObject so = e.GetDataItemStringObject(filterTyp);
                if (so != null && so.status != TypeStringObjcetState.Invalid && string.Compare(so.text, filterParameter, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }


        //prüft ob "element" oder eines seiner Unterelemente diesem Element entspricht
        public bool IsThisOrChild(Element element)
        {
            if (element == this) return true;
            if (container == null) return false;
            for (int i = 0; i < container.Count; i++)
            {
                Element child = container[i];
                if (child != null)
                {
                    if (child.IsThisOrChild(element)) return true;
                }
            }
            return false;
        }
        //
        //###### User Manager ######
        //

        //liefert zurück wieviele Container-Elemente benutzt werden
        [Browsable(false)]
        public int UserCount
        {
            get
            {
                if (user != null) return user.Count;
                return 0;
            }
        }

        //gibt ein Userelement zurück
        public Element UserGetElement(int index)
        {
            try
            {
                // A negative index throws inside the try and ends as null.
                if ((user != null) && (index < user.Count)) return user[index].user;
            }
            catch { }
            return null;
        }


        //Methode liefert die Anzahl der in der Benutzer-Verwendung auftretenden Objekte z.B. Anzahl der Besucher etc...
        public int UserCountOfXmlName(String searchXmlName)
        {
            int count = 0;

            if (user != null)
            {
                for (int i = 0; i < user.Count; i++)
                {
                    if (string.Compare(searchXmlName, user[i].user.XmlName, true) == 0) count++;
                }
            }
            return count;
        }


        //Element als User der XmlName entspricht
        public Element UserGetElementByXmlName(String searchXmlName)
        {
            try
            {
                if (user != null)
                {
                    foreach (UserItem xUserItem in user)
                    {
                        if (String.Compare(searchXmlName, xUserItem.user.xmlName, true) == 0) return xUserItem.user;
                    }
                }
                return null;
            }
            catch { }
            return null;
        }

        //prüft ob in der container Liste ein Element mit gegebener xmlName vorhanden ist falls dort ein Elementvorkommen liefert die Methode eine referenz auf dieses Element
        //falls dort nichts vorkommt wird null geliefert, solange bis das index-Element geliefert wird (erste Index Zählung ist 0). falls index Element nicht gedunden wird, wird null geliefert
        //somit kann entschieden werden ob ein Element für die selbe Funktion bereits vorhanden ist (z.B. Settings,..)
        public Element UserGetElementByXmlName(String searchXmlName, int index)
        {
            int n = 0;
            try
            {
                if (user != null)
                {
                    foreach (UserItem xUserItem in user)
                    {
                        if (String.Compare(searchXmlName, xUserItem.user.xmlName, true) == 0)
                        {
                            if (n == index) return xUserItem.user;
                            n++;
                        }
                    }
                }
                return null;
            }
            catch { }
            return null;
        }

        //prüft ob das gegebene Objekt als User auftritt. wenn nicht, wird false zurückgegeben
        public bool UserContains(Element element)
        {
            if (user == null) return false;
            foreach (UserItem xUserItem in user)
            {
                if (element == xUserItem.user) return true;
            }
            return false;
        }

        //Ersetzt ein bestehendes UserElement gegen ein anderes (die UserElement ist zudem auch im Container enthalten und wird umgetauscht)
        public void UserReplaceElement(int parIndex, Element parNewElement)
        {
            // The entry is swapped in place, so the new user inherits the old message filters.
            // Both ContainerItem calls touch only the containers' lists, which is why the user
            // entry is replaced by hand between them.
            if ((parIndex < UserCount) && (parNewElement != null))
            {
                user[parIndex].user.ContainerItemRemoveItself(this);
                user[parIndex].user = parNewElement;
                user[parIndex].user.ContainerItemAddItself(this);
            }
        }


        //
        //###### Hilfsmethoden weil ein Element einen Container ausmacht? unterstützt den Container Typ (ChangeMesssages werden dann ebenfalls versendet ########
        //
        public void ContainerItemRemoveItself(Element parItem)
        {
            // Removes without touching parItem's user list and without the teardown that Delete
            // triggers.
            if ((parItem != null) && (container != null))
            {
                container.Remove(parItem);

                //eigene Änderungsmeldung
                if (this.MessageNeeded())
                {
                    this.SendMessage(new Common.ChangeMessage(parItem,TypeMessage.RemoveElement));
                }

                //extra ChangeToString-Meldung bei jedem Element-Zugang
                if (generateToStringMessageWithCountChange == true)
                {
                    this.SendMessage(new Common.ChangeMessage(this, TypeMessage.ChangeValue, "toString"));
                }
            }
        }

        public void ContainerItemAddItself(Element parItem)
        {
            if (parItem != null)
            {
                if (container == null) container = new List<Element>();
                // Adds without a duplicate check and without registering this element as a user of
                // parItem.
                container.Add(parItem);

                //eigene Änderungsmeldung
                if (this.MessageNeeded())
                {
                    this.SendMessage(new Common.ChangeMessage(parItem,TypeMessage.AddElement));
                }

                //extra ChangeToString-Meldung bei jedem Element-Zugang
                if (generateToStringMessageWithCountChange == true)
                {
                    this.SendMessage(new Common.ChangeMessage(this, TypeMessage.ChangeValue, "toString"));
                }
            }
        }


        //
        //
        //
        //

        //liefert ein Control zurueck um das Element darin anzeigen zu lassen
        public virtual System.Windows.Forms.Control GetUserControl()
        {
            return null;
        }


        //converts the Controll into a string representation.
        public override string ToString()
        {
            string temp;

            // Element with 3 children held by 1 container gives "Element Container: 3, User: 1",
            // which is also what the "toString" data item returns.
            temp = xmlName;
            temp += " Container: " + Count;
            temp += ", User: " + UserCount;
            return temp;
        }


        public virtual string GetTextInfo(string formatText)
        {
            return ToString();
        }

        public virtual string GetImageKey(string controlTyp, bool isExpanded)
        {
            return ImageKeyProvider.GetKey(controlTyp, this.xmlName, null, isExpanded);
        }

        public virtual void CleanUpXmlNameFilter(XmlNameFilter parXmlNameFilter)
        {
        }

        public virtual bool PropertyChange(string parPropertyName, int parPropertyValue)
        {
            bool retValue = false;
            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);
                if (element != null)
                {
                    if (element.PropertyChange(parPropertyName, parPropertyValue) == true) retValue = true;
                }
            }
            return retValue;
        }

        // Fill Report with Container Data
        public virtual void FillReport(ReportSection section, string filterString)
        {
            // Writes this element's own parameter table with a header, then every matching child.
            // GetElement returns null once the matches run out, which ends the loop. Children
            // report with no filter.
            if (container != null)
            {
                int i = 0;

                ReportFillParameter(section, true, false);

                while (true)
                {
                    Element element = GetElement(i, filterString);

                    if (element == null) break;

                    element.FillReport(section, null);

                    i++;
                }
            }
        }

        //fill Report Element Paramter List
        public virtual void ReportFillParameter(ReportSection section, bool flagMakeHeader, bool flagShowCategory)
        {
            string temp;
            ReportSectionRow row = null;
            string category = string.Empty;
            int catCounter = 0;
            int catAmount = 0;
            StringContainer textDoublecheck = null;

            DataItemDiscriptorList list = new DataItemDiscriptorList();
            // Depth 1 with defaults only, so just this element's own default descriptors.
            FillDataItemDiscriptorList(list, true, 1, 1);

            //kompletter Liste durchgehen und nach Kategorienanzahl suchen
            if (list.Count > 0)
            {
                category = list[0].Category;
                catAmount = 1;
                // catAmount counts changes between neighbouring categories, not distinct ones. A,
                // A, B, A gives 3.
                for (int i = 1; i < list.Count; i++)
                {
                    if (string.Compare(list[i].Category, category, true) != 0)
                    {
                        category = list[i].Category;
                        catAmount++;
                    }
                    // Categories whose item text repeats are labelled with the category name, so
                    // the rows stay distinguishable.
                    if (list.CheckForDoubleText(list[i].Text))
                    {
                        if (textDoublecheck == null) textDoublecheck = new StringContainer();
                        textDoublecheck.Add(list[i].Category);
                    }
                }
            }

            for (int i = 0; i < list.Count; i++)
            {
                // The header is written once, and only when there is at least one descriptor.
                if (flagMakeHeader == true)
                {
                    row = new ReportSectionRow();
                    temp = Resource.GetString("IDS_Property");
                    row.AddText(temp, true);
                    temp = Resource.GetString("IDS_Value");
                    row.AddText(temp, true);
                    section.AddRow(row);

                    flagMakeHeader = false;
                }

                //jeden Itemdiscriptor durchgehen
                DataItemDiscriptor discriptor = list[i];

                bool flagMakeNewCategorie = false;

                //ist eine Kategorienunterschied da? falls nur eine Kategorie enthalten ist brauch nichts geprüft werden!
                if (catAmount > 1)
                {
                    temp = discriptor.Category;
                    // An empty category falls back to "Daten" as the resource key of the category
                    // row.
                    if (temp == null || temp == String.Empty) temp = "Daten";
                    else temp = list[i].Category;

                    //Kategorie geändert? dann Hinweisausgabe
                    if (i == 0)
                    {
                        category = list[0].Category;
                        catCounter = 1;
                        flagMakeNewCategorie = true;
                    }
                    else if (string.Compare(list[i].Category, category, true) != 0)
                    {
                        category = list[i].Category;
                        catCounter++;

                        //neue Zeile für neue Kategorie
                        row = new ReportSectionRow();
                        row.AddText(" ", true);
                        row.AddText(" ", true);
                        section.AddRow(row);
                        flagMakeNewCategorie = true;
                    }

                    if (flagMakeNewCategorie == true)
                    {
                        if (flagShowCategory == true)
                        {
                            //Bereich
                            row = new ReportSectionRow();
                            row.AddText("Category", true);
                            row.AddText(Resource.GetString(temp), true);
                            section.AddRow(row);
                        }
                    }
                }

                //Parameter z.B. Temperatur...
                row = new ReportSectionRow();
                if (textDoublecheck != null && textDoublecheck.Exist(list[i].Category))
                {
                    row.AddText(discriptor.Text + " - " + Resource.GetString(discriptor.Category), true);
                }
                else
                {
                    row.AddText(discriptor.Text, true);
                }
                row.AddText(GetDataItemString(discriptor), false);

                section.AddRow(row);
            }    //for
        }


        //erweiterte Methode für höhere Klassen
        public virtual void ReportFillExtendedParameter(ReportSection parSection)
        {
        }

        //gibt mehrere Parameterangaben ins Protokoll:
        //Titel : Sektionstitel
        //section : Der Hauptabschnitt wo es hinein geschrieben werden soll
        //parameter : Parameterliste die geschrieben werden sollen
        public bool ReportFillParameter(String parTitle, bool parWithNumber, ReportSection parSection, String[] parParameter)
        {
            //einige Werte muessen gesetzt / vorhanden sein, sonst nicht ausfuehren!
            if (parSection == null || parParameter == null) return false;

            // The subsection is created on the first valid value, so with no valid values nothing
            // is added and false is returned. Unknown names are skipped.
            bool flagOutputOccured = false;
            ReportSectionRow xRow = null;
            ReportSection xSection = null;

            for (int i = 0; i < parParameter.Length; i++)
            {
                DataItemDiscriptor xDiscriptor = this.GetDataItemDiscriptorByName(parParameter[i]);
                if (xDiscriptor != null)
                {
                    StringObject xStringObject = this.GetDataItemStringObject(xDiscriptor);

                    //Parameter ist noch nicht gültig gemacht, bzw. es ist noch nichts ausgegeben worden
                    if (xStringObject != null && xStringObject.IsValid)
                    {
                        //Prüfung ob die SubSection erzeugt werden muss
                        if (xSection == null)
                        {
                            xSection = new ReportSection(ReportSection.SectionStyle.Table, true);
                            xSection.Title = parTitle;
                            xSection.TableOfContents = true;
                            xSection.TitleWithNumber = parWithNumber;
                            parSection.AddSubSection(xSection);

                            xRow = new ReportSectionRow();
                            String xString = Resource.GetString("IDS_Property");
                            xRow.AddText(xString, true);
                            xString = Resource.GetString("IDS_Value");
                            xRow.AddText(xString, true);
                            xSection.AddRow(xRow);
                        }

                        xRow = new ReportSectionRow();
                        xRow.AddText(xDiscriptor.Text, false);
                        xRow.AddText(xStringObject.Text, false);
                        xSection.AddRow(xRow);

                        flagOutputOccured = true;
                    }
                }
            }
            return flagOutputOccured;
        }

        //ReportHilfsmethoden
        protected void HelperTableAddText(ReportSectionRow parRepSecRow, Element parElement, String parName)
        {
            HelperTableAddText(parRepSecRow, parElement, parName, ReportSectionRowEntry.TypeTableEntryAlignment.left);
        }
        protected void HelperTableAddText(ReportSectionRow parRepSecRow, Element parElement, String parName, ReportSectionRowEntry.TypeTableEntryAlignment parAligment)
        {
            // Writes an empty cell for a missing element or an invalid value, which keeps the
            // table columns aligned.
            String xAddTemp = String.Empty;

            if (parElement != null)
            {
                StringObject xStringObject = parElement.GetDataItemStringObject(parName);
                if (xStringObject != null)
                {
                    if (xStringObject.IsValid) xAddTemp = xStringObject.Text;
                }
            }
            parRepSecRow.AddText(xAddTemp, false, parAligment);
        }

        //
        // Datei-Lese und Schreib-Marker (ReadXml..., WriteXml.., WriteCheckAttributeXmlExisting, WriteAttributeXml, ReadAttributeXml, ReadTextXml, ReadElementEnd, GetContainerElement)
        //

        //
        // Marker Schreiben
        //

        //Für den reinen Attribut-Xml-Knoten wird geschaut ob eine XmlDatei geschrieben wird,
        //false wenn es keine Attribute zu schreiben gibt.
        public virtual Boolean WriteCheckAttributeXmlExisting()
        {
            return false;
        }

        public void WriteXml(XmlWriter writer, XmlFileItemWrite parInfo)
        {
            WriteXml(writer);
        }

        //schreibt dieses Element (falls in parElement eine "gültige" ElementInstanz steht
        // und iteriert (auch mit DelegateMethoden wird das ganze Element geschrieben
        public virtual void WriteXml(XmlWriter writer)
        {
            // An element with no attributes to write and no children writes nothing at all, not
            // even its start tag.
            Boolean submitLinks = false;
            if (WriteCheckAttributeXmlExisting() == false)
            {
                if (container == null || container.Count == 0) return;
            }

            //Elemente beginnen mit ihrem Namen
            writer.Xml.WriteStartElement(this.xmlName);

            WriteAttributeXml(writer);

            //alle Kind-Objekte auch schreiben (falls vorhanden)
            if (container != null && container.Count > 0)
            {
                // Two passes. Unless storeContainerInXml is set, children with a valid guid are
                // first listed once under a single Links node, for example <Group><Links><Link
                // guid="…"/></Links><Child …/></Group>. The second pass writes the others inline.
                // With storeContainerInXml every child is written inline.
                foreach (Element item in container)
                {
                    if (item != null && StoreContainerInXml == false && item.guid != null && item.guid.Valid)
                    {
                        if (submitLinks == false)
                        {
                            submitLinks = true;
                            writer.Xml.WriteStartElement("Links");
                        }
                        writer.Xml.WriteStartElement("Link");
                        writer.Xml.WriteAttributeString("guid", item.guid.Text);
                        writer.Xml.WriteEndElement();
                    }
                }
                if (submitLinks == true)
                {
                    writer.Xml.WriteEndElement();
                }
                foreach (Element item in container)
                {
                    if (item != null)
                    {
                        if (storeContainerInXml == true || item.guid == null || item.guid.Valid == false)
                        {
                            item.WriteXml(writer);
                        }
                    }
                }
            }

            //Buchstabe der akt. Ebene wird auch wieder geschlossen
            writer.Xml.WriteEndElement();
        }

        //die Attribute die ein Element besitzt werden gespeichert (derzeit werden 0..2 Attribut unterstützt!)
        public virtual int WriteAttributeXml(XmlWriter writer)
        {
            return 0;
        }


        //
        // Marker Lesen
        //

        public void ReadXml(XmlReader parReader, XmlFileItemRead parItemRead)
        {
            // Reads every element named xmlName that follows, up to the end of the document, all
            // into this one object. Exceptions are swallowed and whatever was read so far stays.
            try
            {
                if (parReader != null)
                {
                    Boolean flagEnd = parReader.Xml.IsEmptyElement;

                    while (flagEnd == false)
                    {
                        flagEnd = !parReader.Xml.Read();
                        if ((flagEnd == false) && (parReader.Xml.NodeType == XmlNodeType.Element) && (parReader.Xml.Name == xmlName)) ReadXml(parReader);
                    }
                }
            }
            catch { }
        }

        public virtual Boolean ReadXml(XmlReader reader)
        {
            Boolean flagEnd = false;

            //hole die Attribute für den Anfangs-Xml-Knoten dieses Objektes
            ReadAttributeXml(reader);
            // Checked after the attribute hook, so ReadAttributeXml has to leave the reader on
            // this element's start tag.
            flagEnd = reader.Xml.IsEmptyElement;


            while (flagEnd == false)
            {
                flagEnd = !reader.Xml.Read();
                if (flagEnd) continue;

                switch (reader.Xml.NodeType)
                {
                    //ein untergeordneter Xml-Knoten wurde erreicht (für diese Ebene)
                    case XmlNodeType.Element:
                        //ein untergeordneter Xml-Knoten wurde erreicht (für diese Ebene)
                        if (reader.Xml.Name == "Links") ReadLinks(reader);
                        else ReadXmlElement(reader);
                        continue;

                    case XmlNodeType.Text:
                        ReadTextXml(reader);
                        // Ending on this path skips ReadElementEnd, which only the EndElement case
                        // below calls.
                        if (reader.Xml.NodeType != XmlNodeType.EndElement || reader.Xml.Name != this.xmlName) continue;
                        flagEnd = true;
                        continue;

                    //-- das abschliessende ENDE von diesem Xml-Knoten wurde gefunden - Auswertung ausführen
                    //-- Beenden wenn auf dieser Ebene das Element ausklingt(z.B.: </Element>)
                    case XmlNodeType.EndElement:
                        // Ends on the first end tag carrying this xmlName. Nested children consume
                        // their own end tags in their own ReadXml.
                        if (reader.Xml.Name == this.xmlName)
                        {
                            flagEnd = true;
                            ReadElementEnd();
                        }
                        continue;
                    default:
                        continue;
                }
            }
            return true;
        }

        //wird von der ReadXml auf dieser Ebene aufgerufen wenn die Attribute dieses Objektes gelesen werden sollen
        //kein Attribut muss nicht ausgelesen werden
        public virtual void ReadAttributeXml(XmlReader reader)
        {
        }

        //wird von der ReadXml auf dieser Ebene aufgerufen wenn der Text dieses Objektes gelesen werden sollen
        public virtual void ReadTextXml(XmlReader reader)
        {
        }

        protected void ReadLinks(XmlReader reader)
        {

            bool flagEnd = false;
            //hole die Attribute für den Anfangs-Xml-Knoten dieses Objektes
            flagEnd = reader.Xml.IsEmptyElement;


            while (flagEnd == false)
            {
                flagEnd = !reader.Xml.Read();
                if (flagEnd) continue;

                switch (reader.Xml.NodeType)
                {
                    //ein untergeordneter Xml-Knoten wurde erreicht (für diese Ebene)
                    case XmlNodeType.Element:
                        //ein untergeordneter Xml-Knoten wurde erreicht (für diese Ebene)
                        if (reader.Xml.Name == "Link")
                        {
                            // Links are collected in the GuidConnectionContainer carried in
                            // reader.Tag. Without one they are skipped.
                            GuidConnectionContainer xGuidConnectionContainer = reader.Tag as GuidConnectionContainer;
                            if (xGuidConnectionContainer == null) continue;
                            string xGuidString = null;
                            Type xType = GetType();
                            if (reader.Xml.ReadAttrString("guid", ref xGuidString))
                            {
                                //Bereichsklasse ist auszunehmen
                                if (xType.Equals(typeof(Element))) continue;
                                xGuidConnectionContainer.Add(this, xGuidString);
                            }
                        }
                        continue;

                    //-- das abschliessende ENDE von diesem Xml-Knoten wurde gefunden - Auswertung ausführen
                    //-- Beenden wenn auf dieser Ebene das Element ausklingt(z.B.: </Element>)
                    case XmlNodeType.EndElement:
                        // Stops at the first end tag named Links or Link.
                        if (reader.Xml.Name == "Links" || reader.Xml.Name == "Link")
                        {
                            flagEnd = true;
                        }
                        continue;
                    default:
                        continue;
                }
            }
        }

        //wird von der ReadXml auf dieser Ebene aufgerufen wenn ein unterstehendes Element gelesen werden soll
        public virtual void ReadXmlElement(XmlReader reader)
        {
            // The base lookup returns the first child with that xmlName, so repeated tags are read
            // into the same child. The child is filled before Add, so its add messages already
            // carry the loaded state.
            Element xElement = GetContainerElement(reader.Xml.Name, false, false);
            if (xElement != null)
            {
                xElement.ReadXml(reader);
                if (container == null || !container.Contains(xElement))
                {
                    // The same overridable default filters as a plain Add.
                    Add(xElement, GetDefaultAddMessageFilter(xElement), GetDefaultAddChangeMessageFilterList(xElement));
                }
                // Registers elements with a valid guid so that Link entries can be matched to
                // them.
                if (xElement.guid != null && xElement.guid.Valid)
                {
                    GuidConnectionContainer xGuidConnectionContainer = reader.Tag as GuidConnectionContainer;
                    if (xGuidConnectionContainer != null)
                    {
                        xGuidConnectionContainer.Add(xElement);
                    }
                }
            }
            else
            {
                // Unknown tags are read into a throwaway element that is never added, which
                // consumes their subtree.
                xElement = new Element(reader.Xml.Name);
                xElement.ReadXml(reader);
            }


        }

        //wird von der ReadXml auf dieser Ebene aufgerufen, wenn das schliessende Xml-Tag auf dieser Ebene gefunden wurde
        public virtual void ReadElementEnd()
        {
        }

        //wird von der ReadXml aufgerufen wenn versucht wird ein Element auf dieser Ebene zu lesen in dem zbsp. eine Instanz angelegt wird
        //aber zuvor prüft ob es das Element bereits gibt z.B. anzeigen/container... dann wird dieses Element erneut in den container eingefügt
        //oder im Element wo die Attribute hinterlegt werden soll
        public virtual Element GetContainerElement(string xmlName, bool autoTitel, bool makeGuid)
        {
            // The base ignores autoTitel and makeGuid.
            return GetElementByXmlName(xmlName);
        }
        public virtual TypeMessageFilter GetDefaultAddMessageFilter(Element parElement)
        {
            return TypeMessageFilter.All;
        }
        public virtual StringContainer GetDefaultAddChangeMessageFilterList(Element parElement)
        {
            return null;
        }

        //
        //############ Json ############
        //

        //Element to Json-Element
        public virtual void WriteToJson(JsonItem parJsonItem)
        {
            // Own attributes come first. Each child then goes as an item into the array named by
            // JsonName, and children that write nothing are left out.
            WritekAttributeToJson(parJsonItem);

            //alle Container "werkseitig" benutzerdefinierte Container-Elemente schreiben
            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);
                if (element != null)
                {
                    JsonItem subItem = new JsonItem();
                    element.WriteToJson(subItem);
                    if (!subItem.IsEmpty()) parJsonItem.BuildAddArrayItem(this.JsonName, subItem);
                }
            }
        }

        //function for override: animate "adHoc" written elements
        public virtual void WritekAttributeToJson(JsonItem parJsonItem)
        {
        }

        //lese Standardwerte...dient der Dekompression
        public virtual void ReadJson(JsonItem parJsonItem)
        {
        }


        //
        //
        //

        // wenn von parIecInputDeviceMode false gegeben wird, wird beim Input Device dort ein Ok gegeben
        public virtual void GetDaliItem(DaliItem daliItem, bool parIecInputDeviceMode)
        {
        }

        /// <summary>
        /// Returns true only when scanning is limited to invalid items and the scanned item is
        /// present and already valid. The first case-sensitive name match decides. dataItems must
        /// be non-null when that mode is set.
        /// </summary>
        public bool CheckScanOnlyIfInvalid(ScanManager_Base scanManager, List<ValidBase> dataItems)
        {
            if ((scanManager != null) && (scanManager.GetItemScanOnlyIfInvalid() == true))
            {
                string scanName = scanManager.GetItemName();
                foreach (ValidBase item in dataItems)
                {
                    if (item.Name.CompareTo(scanName) == 0)
                    {
                        if (item.Valid == true)
                        {
                            return true;
                        }
                        else return false;
                    }
                }
            }
            return false;
        }

        public virtual TypeQueryDataItemResult ScanStep(ScanManager_Base scanManager)
        {
            return TypeQueryDataItemResult.Ok;
        }

        public virtual bool SetScanStepResult(ScanManager_Base scanManager, DaliSequence sequence)
        {
            return false;
        }
        //

        public virtual bool PropertyGetChangedValue(string parPropertyName, ref int parPropertyValue)
        {
            return false;
        }

        public virtual int PropertyCapture(ChangeItemContainer parChangeItemContainer, StringContainer parFilter, bool parNeutral)
        {
            int retValue = 0;
            // A non-neutral capture sums what the children capture. A neutral capture records this
            // element alone and does not descend.
            if (parNeutral == false)
            {
                for (int i = 0; i < Count; i++)
                {
                    Element element = GetElement(i);
                    if (element != null) retValue += element.PropertyCapture(parChangeItemContainer, parFilter, parNeutral);
                }
            }
            else
            {
                retValue = parChangeItemContainer.Capture(this, parFilter, true);
            }
            return retValue;
        }

        public virtual string GetPropertyItemString(DataItemDiscriptor discriptor)
        {
            return null;
        }

        public virtual ChangeItem MoveChangeItem(StringContainer parPropertyNames)
        {
            // The first child that yields an item wins.
            for (int i = 0; i < Count; i++)
            {
                Element element = GetElement(i);
                if (element != null)
                {
                    ChangeItem item = element.MoveChangeItem(parPropertyNames);
                    if (item != null) return item;
                }
            }
            return null;
        }

        public virtual bool ChangeResolveDependency(ChangeItem parChangeItem, ref ChangeItemContainer parChangeItemContainerDependency)
        {
            return false;
        }
        public virtual string ChangeTransformPropertyId(string parPropertyId)
        {
            // The base passes the id through unchanged.
            return parPropertyId;
        }

        public virtual TypeChangeStepResult ChangeStep(ChangeManager changeManager)
        {
            return TypeChangeStepResult.Nothing;
        }

        public virtual bool SetChangeStepResult(ChangeManager changeManager, DaliSequence sequence)
        {
            return false;
        }

        //
        //
        //

        public virtual DataItemDiscriptorList GetSendDiscriptorList(DataItemDiscriptorList list, bool flagReset)
        {
            return null;
        }

        public virtual bool AddSendSequence(DaliSequenceContainer daliSequenceContainer,
            bool flagReplacePortAddress, byte replacePort, byte replaceAddress)
        {
            return false;
        }
        #endregion
    }
}
