/*
 * Holds a DALI event, a ReceiveDaliEventHandler delegate and an optional data object as public
 * fields, all set by the constructors.
 */
using System;

namespace DaliCommunication
{
    public class DaliEventBufferItem
    {
        public DaliEvent daliEvent;
        public ReceiveDaliEventHandler dlgAnswer;
        public Object dlgData;

        public DaliEventBufferItem(DaliEvent daliEvent, ReceiveDaliEventHandler dlgAnswer)
        {
            this.daliEvent = daliEvent;
            this.dlgAnswer = dlgAnswer;
            // Left null when no data object is passed.
            dlgData = null;
        }

        public DaliEventBufferItem(DaliEvent daliEvent, ReceiveDaliEventHandler dlgAnswer, Object dlgData)
        {
            this.daliEvent = daliEvent;
            this.dlgAnswer = dlgAnswer;
            this.dlgData = dlgData;
        }
    }
}
