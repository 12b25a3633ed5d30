using System;
using System.Windows.Forms;
using System.Collections.Generic;
using RentaDor.Entity;
namespace RentaDor.RentaVel
{
    // SKELETON: to be filled in by its issue.
    public class BridaliaMailsListViewControl : UserControl
    {
        public event EventHandler<MessageArgs> OnMessageSelected;
        public event EventHandler<MessageIsFavoriteAgrs> OnMessageFavoriteStatusChanged;
        public event EventHandler<MessageUserActionArgs> OnContextMenuItemClicked;
        public event EventHandler<MessageArgs> OnMessageDoubleClick;
        public void MyDataBind(List<BridaliaEmailMessageBase> messages) { }
        public void AddMessage(BridaliaTreeNodeArgs folder, long messageId) { }
        public void RemoveMessage(long messageId) { }
        public void UpdateMessageListItem(long messageId) { }
    }
}
