/*
 * Holds a list of transform items in a BindingList that allows adding, editing and removing,
 * exposed read-only as Transforms.
 */
using System.ComponentModel;
using ZensaLor.Core;

namespace ZensaLor.Views.Transform
{
    public class TransformFile {
        public BindingList<TransformItem> Transforms =>
            _transforms;

        private BindingList<TransformItem> _transforms
            = new BindingList<TransformItem> {
                AllowNew = true,
                AllowEdit = true,
                AllowRemove = true
            };
    }
}
