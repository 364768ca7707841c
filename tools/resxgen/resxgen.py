#!/usr/bin/env python3
# resxgen: the run-time resources of the build, generated from the code.
#
# Run from the repository root (python3, no packages needed):
#   python3 tools/resxgen/resxgen.py              every form table, Messages, placeholder art, Resources.props
#   python3 tools/resxgen/resxgen.py frmLogin     one form's .resx (by class name as typeof spells it)
#   python3 tools/resxgen/resxgen.py --messages   only Messages.resx (texts in messages.tsv), with its checks
#   python3 tools/resxgen/resxgen.py --props      only the three Resources.props
#   python3 tools/resxgen/resxgen.py --art        only the placeholder .ico files
#   python3 tools/resxgen/resxgen.py --tables     only the property-grid tables (CUser, CRole, ...; texts in tables.tsv)
#   python3 tools/resxgen/resxgen.py --dump frmMain   print a form's control tree (to write hints)
# A new form: add a line to FORMS (class, namespace, source files, output .resx), run the tool; if
# the generic layout is not good enough, add hints in tools/resxgen/hints.json (keys listed there).
# Lines starting "check:" report a key the code unboxes that got no value, or a Messages key that
# is missing or whose {n} placeholders do not match the String.Format arguments of its call site.
#
# What a form table gets: the tool reads every `X.GetObject("key")` with its cast type,
# `X.GetString("key")` and `X.ApplyResources(ctl, "name")` of the form's ResourceManager, the
# control types from `this.c = new T()` and the parent/child links of InitializeComponent
# (Controls.Add/AddRange, Buttons, Columns, Panels, MenuItems, WizardPages). It writes every key
# the code unboxes (bool, int, char, Size, Point, enums, LinkArea, combo Items strings) with a sane
# value, short English texts made from the control names (or hints.json), and a plain layout:
# toolbars/menus/status bars docked, the main list/tree/grid filling, labels and fields on a
# two-column grid, buttons bottom-right, wizard pages filling. Images, icons, fonts and
# ImageListStreamers are left out (the ResourceManager returns null for them).
import json
import os
import re
import sys
from xml.sax.saxutils import escape

ROOT = os.path.abspath(os.path.join(os.path.dirname(__file__), '..', '..'))
HERE = os.path.dirname(os.path.abspath(__file__))

V3 = 'IxveMex.eADMIT.Editors_v3/src/'
CM = 'IxveMex.eADMIT.Common/src/'
EX = 'IxveMex.eADMIT/src/'
NS1, NS3, NSC = 'IxveMex.eADMIT', 'IxveMex.eADMIT.Editors_v3', 'IxveMex.eADMIT.Common'

# class (as typeof spells it), namespace after the join, source files, output resx
FORMS = [
    ('frmMain', NS1, [EX + 'frmMain.cs'], EX + 'frmMain.resx'),
    ('frmAbout', NS1, [EX + 'frmAbout.cs'], EX + 'frmAbout.resx'),
    ('frmLogin', NSC, [CM + 'frmLogin.cs'], CM + 'frmLogin.resx'),
    ('wizTrafficCacheProperties', NSC,
     [CM + 'wizTrafficCacheProperties.cs', CM + 'wizTrafficCacheProperties.Designer.cs', CM + 'wizTrafficCacheProperties.Events.cs'],
     CM + 'wizTrafficCacheProperties.resx'),
    ('DualListBox', NSC, [CM + 'DualListBox.cs'], CM + 'DualListBox.resx'),
    ('frmSecurityEX', NS3, [V3 + 'frmSecurityEx.cs'], V3 + 'frmSecurityEx.resx'),
    ('frmSecurityProp', NS3, [V3 + 'frmSecurityProp.cs', V3 + 'frmSecurityProp.designer.cs'], V3 + 'frmSecurityProp.resx'),
    ('frmInstanceSecurity', NS3, [V3 + 'frmInstanceSecurity.cs'], V3 + 'frmInstanceSecurity.resx'),
    ('frmSecurityServers', NS3, [V3 + 'frmSecurityServers.cs'], V3 + 'frmSecurityServers.resx'),
    ('wizLoadDatasources', NS3, [V3 + 'wizLoadDatasources.cs'], V3 + 'wizLoadDatasources.resx'),
] + [(c, NS3, [V3 + c + '.cs'] + ([V3 + c + '.designer.cs'] if c == 'frmEquivMap' else []), V3 + c + '.resx') for c in [
    'frmAgentDatasources', 'frmDatasources', 'frmEquivMap', 'frmLDAPUsers', 'frmSecurityRoles', 'frmUDC',
    'frmSecurity', 'frmAgentActivityLog', 'wizAddDatasource', 'wizAddRole', 'wizAddUser', 'wizCopyMapping',
    'wizImport', 'wizModifyKey', 'wizNewDatasource', 'wizNewLDAPUser', 'wizUDCPromote', 'wizUDCPublishing',
    'eFieldCombo']]

# ---------------------------------------------------------------------------------------------
# parsing


class Ctl(object):
    def __init__(self, name):
        self.name = name
        self.type = ''
        self.parent = None
        self.children = []      # Controls, in the order added
        self.subs = []          # Buttons / Columns / Panels / MenuItems / WizardPages / TabPages
        self.props = {}         # prop -> cast type ('string' for GetString)

    @property
    def short(self):
        return self.type.split('.')[-1]

    def __repr__(self):
        return '%s:%s' % (self.name, self.short)


def strip_comments(text):
    text = text.replace('\r', '')
    text = re.sub(r'/\*.*?\*/', '', text, flags=re.S)
    return re.sub(r'(@?"(?:[^"\\\n]|\\.)*")|//[^\n]*', lambda m: m.group(1) or '', text)


def parse(cls, files):
    text = ''
    for f in files:
        p = os.path.join(ROOT, f)
        if os.path.exists(p):
            text += strip_comments(open(p, encoding='utf-8', errors='replace').read()) + '\n'
    # resource manager variables over typeof(cls)
    rvars = set(re.findall(r'(\w+)\s*=\s*new\s+(?:System\.(?:Resources|ComponentModel)\.)?(?:Component)?ResourceManager\s*\(\s*typeof\s*\(\s*' + cls + r'\s*\)', text))
    if not rvars:   # a table named by a string (eFieldCombo)
        rvars = set(re.findall(r'(\w+)\s*=\s*new\s+(?:System\.Resources\.)?ResourceManager\s*\(', text))
    rv = '(?<![\\w.])(?:this\\.)?(?:' + '|'.join(sorted(rvars)) + ')'
    keys = {}     # key -> type
    order = []

    def addkey(k, t):
        if k not in keys:
            order.append(k)
            keys[k] = t
        elif keys[k] == 'object' and t != 'object':
            keys[k] = t

    for m in re.finditer(r'\(\s*\(?\s*([\w.]+)\s*\)\s*\(?\s*' + rv + r'\.GetObject\(\s*"([^"]+)"\s*\)', text):
        addkey(m.group(2), m.group(1))
    for m in re.finditer(rv + r'\.GetObject\(\s*"([^"]+)"\s*\)', text):
        addkey(m.group(1), 'object')
    for m in re.finditer(rv + r'\.GetString\(\s*"([^"]+)"\s*\)', text):
        addkey(m.group(1), 'string')
    applied = {}
    for m in re.finditer(rv + r'\.ApplyResources\(\s*(?:this\.)?(\w+)\s*,\s*"([^"]+)"\s*\)', text):
        applied[m.group(2)] = True

    # the control tree comes from InitializeComponent only (other methods add controls at run time)
    body = ''
    for m in re.finditer(r'void\s+InitializeComponent\s*\(\s*\)\s*\{', text):
        depth, i = 1, m.end()
        while depth and i < len(text):
            depth += {'{': 1, '}': -1}.get(text[i], 0)
            i += 1
        body += text[m.end():i] + '\n'
    full, text = text, (body or text)
    ctls = {}

    def ctl(n):
        if n == 'this':
            n = '$this'
        if n not in ctls:
            ctls[n] = Ctl(n)
        return ctls[n]

    ctl('$this').type = cls
    keyowners = set(k.split('.')[0] + '.' for k in keys)
    for m in re.finditer(r"(?<![\w.])(?:this\.)?(\w+)\s*=\s*new\s+([\w.]+)\s*\(", text):
        if m.group(1) in ('components',) or 'ResourceManager' in m.group(2):
            continue
        c = ctl(m.group(1))
        if not c.type:
            c.type = m.group(2)
    # declared field types (for controls created elsewhere, e.g. the wizard's own wizardControl)
    for m in re.finditer(r'(?:private|protected|public|internal)\s+([\w.]+)\s+(\w+)\s*;', text):
        if m.group(2) in ctls and not ctls[m.group(2)].type:
            ctls[m.group(2)].type = m.group(1)

    def link(parent, names, sub=False):
        p = ctl(parent)
        for n in names:
            c = ctl(n)
            if sub:
                if c not in p.subs:
                    p.subs.append(c)
                    c.parent = p
            elif c not in p.children:
                if c.parent and c in c.parent.children:
                    c.parent.children.remove(c)
                p.children.append(c)
                c.parent = p

    for m in re.finditer(r'(?:this\.)?(\w+\.)?Controls\.Add\(\s*(?:this\.)?(\w+)\s*\)', text):
        link((m.group(1) or 'this.')[:-1], [m.group(2)])
    for m in re.finditer(r'(?:this\.)?(\w+\.)?(Controls|Buttons|Columns|Panels|MenuItems|WizardPages|TabPages)\.AddRange\(\s*new\s+[\w.]+\s*\[\s*\]\s*\{([^}]*)\}', text):
        names = [n for n in re.findall(r'(?:this\.)?(\w+)', m.group(3)) if n in ctls or n + '.' in keyowners]
        link((m.group(1) or 'this.')[:-1], names, sub=m.group(2) != 'Controls')
    for m in re.finditer(r'(?:this\.)?(\w+)\.(TabPages|WizardPages|Buttons|Columns|Panels|MenuItems)\.Add\(\s*(?:this\.)?(\w+)\s*\)', text):
        link(m.group(1), [m.group(3)], sub=True)
    # the wizard dialogs' own wizardControl lives in the base class
    if 'wizardControl' in ctls and ctls['wizardControl'].parent is None:
        link('this', ['wizardControl'])
        ctls['wizardControl'].type = ctls['wizardControl'].type or 'Crownwood.DotNetMagic.Controls.WizardControl'
    # keys -> owners
    for k in order:
        owner, _, prop = k.partition('.')
        if not prop:
            continue
        c = ctl(owner)
        c.props[prop] = keys[k]
    # ComponentResourceManager.ApplyResources(ctl, "name") sets whatever "name.Prop" the table holds:
    # give each such control the layout keys and, where it shows one, a Text
    for name in applied:
        c = ctl(name)
        for prop, t in (('Dock', 'System.Windows.Forms.DockStyle'), ('Anchor', 'System.Windows.Forms.AnchorStyles'),
                        ('Location', 'System.Drawing.Point'), ('Size', 'System.Drawing.Size'), ('TabIndex', 'int'),
                        ('Text', 'string')):
            if name == '$this' and prop not in ('Size',):
                continue
            k = name + '.' + prop
            addkey(k, t)
            c.props[prop] = t
    return ctls, keys, order, full


# ---------------------------------------------------------------------------------------------
# control kinds

BARS = {'ToolBar': 'Top', 'StatusBar': 'Bottom'}
BIG = {'ListView', 'ListViewEx', 'TreeListView', 'TreeView', 'DataGrid', 'SBDataGrid', 'DataGridEx',
       'PropertyGrid', 'OutlookBar', 'DualListBox', 'WizardControl', 'TabControl', 'ListBox', 'Panel',
       'RichTextBox'}
FIELDS = {'TextBox', 'ComboBox', 'NumericUpDown', 'NumericTextBox', 'TreeCombo', 'eFieldCombo',
          'DateTimePicker', 'ProgressBar', 'LinkLabel', 'PictureBox'}
NAME_PREFIXES = ['stpanel', 'wPage', 'wtab', 'tbb_', 'tbb', 'tabs', 'tab', 'dllb', 'dlb', 'wpg', 'wp', 'lbl', 'txt',
                 'cmd', 'btn', 'chk', 'opt', 'rad', 'cbo', 'cmb', 'grp', 'mnu', 'col', 'pnl', 'tlv', 'lv', 'tv',
                 'num', 'nud', 'pb', 'link', 'prog', 'co', 'l']


def stem(name):
    """The name without its control prefix: 'lblUserName' -> 'UserName'."""
    n = name.lstrip('_')
    for p in NAME_PREFIXES:
        if n.lower().startswith(p.lower()) and len(n) > len(p) and (n[len(p)].isupper() or n[len(p)] in '_0123456789'):
            return n[len(p):].lstrip('_')
    return n


def role(c):
    """label / field / check / button / big / group / bar / splitter / other"""
    t, n = c.short, c.name
    low = n.lower().lstrip('_')
    if t in BARS:
        return 'bar'
    if t == 'Splitter':
        return 'splitter'
    if t == 'Label':
        return 'field' if low.startswith('txt') else 'label'
    if t in ('CheckBox', 'RadioButton'):
        return 'check'
    if t == 'Button':
        return 'button'
    if t == 'GroupBox':
        return 'big' if any(role(k) == 'big' for k in c.children) else 'group'
    if t == 'Panel':
        return 'big' if any(role(k) in ('big', 'splitter') for k in c.children) else 'group'
    if t == 'TabControl':
        return 'tabstrip' if not any(p.children for p in c.children + c.subs) else 'big'
    if t in BIG:
        return 'big'
    if t in FIELDS:
        return 'field'
    return 'other'


# ---------------------------------------------------------------------------------------------
# texts

WORDS = {'db': 'database', 'uid': 'user ID', 'pwd': 'password', 'pass': 'password', 'svr': 'server', 'ds': 'data source',
         'tz': 'time zone', 'mv': 'module version', 'udc': 'UDC', 'ldap': 'LDAP', 'url': 'URL', 'id': 'ID',
         'ip': 'IP', 'sid': 'SID', 'datasource': 'data source', 'datasources': 'data sources', 'hostname': 'host name',
         'username': 'user name', 'rpt': 'report', 'accts': 'accounts', 'prefs': 'preferences', 'wmpm': 'WMPM',
         'rad': 'RAD', 'e': 'enterprise', 'dash': 'dashboard', 'dsdash': 'data source dashboard',
         'eservers': 'enterprise servers', 'ldapusers': 'LDAP users', 'agen': 'agent', 'mvg': 'group'}


def words(name):
    s = stem(name).replace('_', ' ')
    parts = re.findall(r'[A-Z]+(?=[A-Z][a-z])|[A-Z]?[a-z]+|[A-Z]+|\d+', s)
    out = []
    for w in parts:
        lw = w.lower()
        if lw in WORDS:
            out.append(WORDS[lw])
        elif w.isupper() and len(w) > 1:
            out.append(w)
        else:
            out.append(lw)
    return ' '.join(out)


def sentence(s):
    s = s.strip()
    return s[:1].upper() + s[1:] if s else s


def default_text(c, form_title):
    """Short English text made from the control name."""
    t, n = c.short, c.name
    if n == '$this':
        return form_title
    w = words(n)
    if t == 'Label' and role(c) == 'label':
        return sentence(w) + ':'
    if t == 'MenuItem':
        if re.search(r'sep|divider', n, re.I) or (re.match(r'menuItem\d+$', n) and not c.subs):
            return '-'
        if re.match(r'menuItem\d+$', n) and c.subs:
            sub = c.subs[0].name
            w = words(sub.split('_')[0]) if '_' in sub else w
        else:
            w = words(n.split('_')[-1]) if '_' in n else w
        return sentence(w)
    if t == 'TabPage':
        return sentence(re.sub(r'^(upper|lower) ', '', w))
    if t == 'ToolBarButton':
        if re.search(r'sep|divider', n, re.I):
            return ''
        return sentence(w)
    if t in ('TextBox', 'ComboBox', 'NumericTextBox', 'NumericUpDown', 'Panel', 'TabControl', 'ListView', 'ListViewEx',
             'TreeListView', 'TreeView', 'PropertyGrid', 'StatusBar', 'ToolBar', 'PictureBox', 'ProgressBar',
             'OutlookBar', 'ListBox', 'TreeCombo', 'DataGrid', 'SBDataGrid', 'StatusBarPanel') or role(c) == 'field':
        return ''
    return sentence(w)


def mnemonics(items, texts):
    """Give each menu item of one menu a distinct & letter."""
    used = set()
    for c in items:
        tx = texts.get(c.name)
        if not tx or tx == '-' or '&' in tx:
            if tx and '&' in tx:
                used.add(tx[tx.index('&') + 1].lower())
            continue
        pos = None
        for i, ch in enumerate(tx):
            if ch.isalnum() and ch.lower() not in used and (i == 0 or tx[i - 1] == ' '):
                pos = i
                break
        if pos is None:
            for i, ch in enumerate(tx):
                if ch.isalnum() and ch.lower() not in used:
                    pos = i
                    break
        if pos is not None:
            used.add(tx[pos].lower())
            texts[c.name] = tx[:pos] + '&' + tx[pos:]


# Form.AutoScaleBaseSize. Mono's own base size for its default font (DejaVu Sans 8.25pt) is 6, 13,
# so with 6, 13 forms keep their designed pixel sizes; with the Windows value 5, 13 Mono widens
# every form and control by 28% when the form loads, and forms that restore a saved size in their
# constructor (CPreferences.LoadFormSize) then grow by 28% each time they are opened.
AUTOSCALE_BASE = '6, 13'


def textw(s, bold=False):
    """Width in pixels of a one-line text in Mono's default font."""
    return int(len(s or '') * (8 if bold else 7)) + 10


# ---------------------------------------------------------------------------------------------
# layout

M = 8          # margin
WIZ_HEADER, WIZ_TRAILER = 60, 44    # the wizard stand-in's title header and button trailer
ROW = 26       # grid row pitch
BTN_W, BTN_H = 80, 24


class Layout(object):
    def __init__(self, ctls, hints, form_title):
        self.ctls = ctls
        self.h = hints
        self.box = {}       # name -> [x, y, w, h]
        self.dock = {}      # name -> DockStyle
        self.anchor = {}    # name -> AnchorStyles
        self.tabindex = {}
        self.texts = {}
        self.title = form_title
        self.extra = {}     # name -> {prop: value}

    def text(self, c):
        t = self.h.get('text', {}).get(c.name)
        if t is None:
            t = GLOBAL_TEXTS.get(c.name) if c.short not in ('Label',) or role(c) == 'label' else None
        if t is None:
            t = default_text(c, self.title)
        return t

    # -- sizes of single controls
    def natural(self, c):
        t, r = c.short, role(c)
        tx = self.texts.get(c.name, '')
        hs = self.h.get('size', {}).get(c.name)
        if hs and hs[0] and hs[1]:
            return hs
        nat = self._natural(c, tx)
        if hs:
            return [hs[0] or nat[0], hs[1] or nat[1]]
        return nat

    def _natural(self, c, tx):
        t, r = c.short, role(c)
        if r == 'label':
            return [textw(tx), 20]
        if r == 'check':
            return [textw(tx) + 24, 24]
        if r == 'button':
            return [max(BTN_W, textw(tx) + 16), BTN_H]
        if t in ('NumericUpDown', 'NumericTextBox'):
            return [90, 20]
        if t in ('ComboBox', 'TreeCombo', 'eFieldCombo'):
            return [240, 21]
        if t == 'PictureBox':
            return [32, 32]
        if t == 'ProgressBar':
            return [300, 20]
        if t == 'TextBox':
            return [240, 60 if self.multiline(c) else 20]
        if r == 'field':     # a Label used as a value, a LinkLabel ...
            return [240, 20]
        return [200, 100]

    def multiline(self, c):
        v = self.h.get('values', {}).get(c.name + '.Multiline')
        if v is not None:
            return v == 'True'
        return bool(re.search(r'VersionInfo|Comment|Notes', c.name))

    # -- a container
    def lay(self, c, w, h):
        """Lays out the children of c inside a client area w x h."""
        kids = [k for k in c.children if k.short not in ('WizardPage', 'TabPage')]
        hd, hb = self.h.get('dock', {}), self.h.get('bounds', {})
        rect = [0, 0, w, h]
        docked = {}
        for k in kids:
            if k.name in hd:
                docked[k.name] = hd[k.name]
            elif k.name in hb:
                pass
            elif role(k) == 'bar':
                docked[k.name] = BARS[k.short]
            elif role(k) == 'tabstrip':
                docked[k.name] = 'Top'
        smalls = [k for k in kids if k.name not in docked and k.name not in hb and role(k) not in ('splitter',)]
        bigs = [k for k in smalls if role(k) == 'big']
        docking_mode = self.h.get('mode', {}).get(c.name) == 'dock' or (bigs and len(bigs) == len(smalls))
        if docking_mode:
            # the first-added big fills, the others go to a side
            bigs.sort(key=lambda k: kids.index(k))
            if bigs and 'Fill' not in docked.values():
                docked[bigs[0].name] = 'Fill'
            for k in bigs[1:]:
                if k.name in docked:
                    continue
                n = k.name.lower()
                if k.short == 'PropertyGrid' or 'right' in n:
                    docked[k.name] = 'Right'
                elif k.short == 'OutlookBar' or 'left' in n or k.short in ('TreeView', 'TreeListView'):
                    docked[k.name] = 'Left'
                elif 'lower' in n or 'bottom' in n:
                    docked[k.name] = 'Bottom'
                else:
                    docked[k.name] = 'Top'
            smalls = [k for k in smalls if k.name not in docked]
        for i, k in enumerate(kids):
            if role(k) == 'splitter' and k.name not in docked and k.name not in hb:
                nxt = [kids[j] for j in range(i + 1, len(kids)) if kids[j].name in docked and docked[kids[j].name] != 'Fill']
                docked[k.name] = docked[nxt[0].name] if nxt else 'Left'
        # dock in reverse order of addition, as WinForms does
        for k in reversed(kids):
            d = docked.get(k.name)
            if not d:
                continue
            self.dock[k.name] = d
            x, y, rw, rh = rect
            sz = self.h.get('size', {}).get(k.name)
            if d == 'Fill':
                self.box[k.name] = [x, y, rw, rh]
                continue
            if d in ('Top', 'Bottom'):
                hh = sz[1] if sz else self.dock_extent(k, d, rh)
                self.box[k.name] = [x, y if d == 'Top' else y + rh - hh, rw, hh]
                rect = [x, y + hh, rw, rh - hh] if d == 'Top' else [x, y, rw, rh - hh]
            else:
                ww = sz[0] if sz else self.dock_extent(k, d, rw)
                self.box[k.name] = [x if d == 'Left' else x + rw - ww, y, ww, rh]
                rect = [x + ww, y, rw - ww, rh] if d == 'Left' else [x, y, rw - ww, rh]
        for k in kids:
            if k.name in hb:
                b = hb[k.name]
                self.box[k.name] = [b[0], b[1], b[2], b[3]]
        if smalls:
            self.form_layout(c, smalls, rect)
        for k in kids:
            self.anchor.setdefault(k.name, 'Top, Left')
            self.lay_inner(k)

    def dock_extent(self, k, d, avail):
        if k.short == 'ToolBar':
            return 28
        if k.short == 'StatusBar':
            return 22
        if k.short == 'Splitter':
            return 4
        if role(k) == 'tabstrip':
            return 24
        if k.short == 'PropertyGrid':
            return 240
        if k.short == 'OutlookBar':
            return 140
        if role(k) == 'group' or (k.short == 'Panel' and not any(role(x) == 'big' for x in k.children)):
            return self.measure(k)[1] if d in ('Top', 'Bottom') else self.measure(k)[0]
        return max(80, int(avail * 0.4))

    def lay_inner(self, k):
        """Lays out the inside of a child container once its own box is known."""
        if k.name not in self.box:
            return
        x, y, w, h = self.box[k.name]
        if k.short == 'TabControl':
            for p in k.children + k.subs:
                if p.short == 'TabPage':
                    self.box[p.name] = [4, 22, max(w - 8, 10), max(h - 26, 10)]
                    self.lay(p, w - 8, h - 26)
        elif k.short == 'WizardControl':
            hdr, trl = self.h.get('wizard_chrome', [60, 44])
            pages = [p for p in k.subs if p.short == 'WizardPage']
            for p in pages:
                self.box[p.name] = [0, hdr, w, h - hdr - trl]
                self.dock[p.name] = 'Fill'
                self.lay(p, w, h - hdr - trl)
        elif k.children:
            if k.short == 'GroupBox':
                self.lay_group(k, w, h)
            else:
                self.lay(k, w, h)

    def lay_group(self, g, w, h):
        # children of a group box sit inside its frame
        hb = self.h.get('bounds', {})
        for k in g.children:
            if k.name in hb:
                self.box[k.name] = list(hb[k.name])
                self.lay_inner(k)
        inner = [k for k in g.children if k.name not in hb]
        hd = self.h.get('dock', {})
        if any(role(k) == 'big' for k in inner) and not any(role(k) in ('label', 'check', 'button', 'field') for k in inner):
            for k in inner:
                d = hd.get(k.name, 'Fill')
                self.dock[k.name] = d
                self.box[k.name] = [3, 16, w - 6, h - 19]
                self.anchor[k.name] = 'Top, Left'
                self.lay_inner(k)
            return
        self.form_layout(g, inner, [0, 8, w, h - 8])
        for k in inner:
            self.anchor.setdefault(k.name, 'Top, Left')
            self.lay_inner(k)

    def measure(self, c):
        """Size a small container (group box / panel of fields) needs."""
        save = (dict(self.box), dict(self.anchor), dict(self.dock), dict(self.tabindex))
        w = self.h.get('size', {}).get(c.name, [400, 0])[0]
        hh = self.form_layout(c, list(c.children), [0, 8 if c.short == 'GroupBox' else 0, w, 10000], measure=True)
        self.box, self.anchor, self.dock, self.tabindex = save
        return [w, hh + (8 if c.short == 'GroupBox' else 0)]

    def form_layout(self, c, items, rect, measure=False):
        """Labels and fields on a two-column grid, groups and lists below, buttons bottom-right.
        Returns the height used."""
        x0, y0, w, h = rect
        hint_rows = self.h.get('rows', {}).get(c.name)
        hint_buttons = self.h.get('buttons', {}).get(c.name)
        names = {k.name: k for k in items}
        order = self.h.get('order', {}).get(c.name)
        if order:
            vis = [names[n] for n in order if n in names] + [k for k in reversed(items) if k.name not in order]
        else:
            vis = list(reversed(items))
        if hint_buttons is not None:
            buttons = [names[n] for n in hint_buttons if n in names]
        else:
            buttons = [k for k in vis if role(k) == 'button']
        rows = []           # list of ('row', [ctl...]) / ('block', ctl) / ('big', ctl) / ('wide', ctl)
        used = set(k.name for k in buttons)
        if hint_rows:
            for r in hint_rows:
                rr = [names[n] if n in names else None for n in r]
                rows.append(('row', rr))
                used.update(n for n in r if n)
            # leftover buttons that a row names are not bottom buttons
            buttons = [b for b in buttons if not any(b in r[1] for r in rows)]
        # a field whose label (same name stem) comes later in the order is placed with that label
        stems = {}
        for k in vis:
            if role(k) == 'label' and k.name not in used:
                stems.setdefault(stem(k.name).lower(), k)
        for i, k in enumerate(list(vis)):
            if role(k) == 'field' and k.name not in used:
                l = stems.get(stem(k.name).lower())
                if l is not None and vis.index(l) > vis.index(k):
                    vis.remove(l)
                    vis.insert(vis.index(k), l)
        for k in vis:
            if k.name in used:
                continue
            r = role(k)
            if r in ('group',):
                rows.append(('block', k))
                used.add(k.name)
            elif r in ('big', 'other', 'tabstrip'):
                rows.append(('big', k))
                used.add(k.name)
            elif r == 'label' and k.name in self.h.get('wide', []):
                rows.append(('wide', k))
                used.add(k.name)
            elif r == 'label':
                st = stem(k.name).lower()
                mate = None
                for f in vis:
                    if f.name not in used and f is not k and role(f) in ('field',) and stem(f.name).lower() == st:
                        mate = f
                        break
                if mate is None:
                    # a long text stands on its own
                    if len(self.texts.get(k.name, '')) > 40 or re.match(r'label\d+$', k.name):
                        rows.append(('wide', k))
                        used.add(k.name)
                        continue
                    nxt = [f for f in vis[vis.index(k) + 1:] if f.name not in used and role(f) in ('field',)]
                    mate = nxt[0] if nxt and role(nxt[0]) == 'field' else None
                rows.append(('row', [k, mate] if mate else [k]))
                used.add(k.name)
                if mate:
                    used.add(mate.name)
            elif r == 'check':
                rows.append(('row', [None, k] if self.h.get('checks_in_field_column', {}).get(c.name) else [k]))
                used.add(k.name)
            elif r == 'field':
                if k.short in ('ProgressBar', 'LinkLabel') or (k.short == 'TextBox' and self.multiline(k)) \
                        or k.name in self.h.get('wide', []) or not any(role(q) == 'label' for q in items):
                    rows.append(('wide', k))
                else:
                    rows.append(('row', [None, k]))
                used.add(k.name)
        # column widths
        labels = [r[1][0] for r in rows if r[0] == 'row' and r[1] and r[1][0] is not None and role(r[1][0]) == 'label' and len(r[1]) > 1]
        lw = self.h.get('label_width', {}).get(c.name) or min(200, max([80] + [textw(self.texts.get(l.name, '')) for l in labels]))
        fx = x0 + 12 + lw + 8
        right = x0 + w - 12
        top = self.h.get('top_margin', {}).get(c.name, 12)
        y = y0 + top
        ncol = self.h.get('columns', {}).get(c.name, 1)
        ti = 0
        if ncol > 1 and not measure:
            # single check boxes flow down ncol columns
            checks = [r for r in rows if r[0] == 'row' and len([q for q in r[1] if q]) == 1 and role([q for q in r[1] if q][0]) == 'check']
            per = -(-len(checks) // ncol)
            colw = (w - 24) // ncol
            for i, (kind, v) in enumerate(checks):
                k = [q for q in v if q][0]
                self.box[k.name] = [x0 + 12 + (i // per) * colw, y + (i % per) * ROW, colw - 8, 24]
                self.tabindex[k.name] = ti
                ti += 1
            rows = [r for r in rows if r not in checks]
            y += per * ROW
        bigs = [r for r in rows if r[0] == 'big']
        fixed = 0
        heights = {}
        for kind, v in rows:
            if kind == 'row':
                hh = max([self.natural(k)[1] for k in v if k is not None] + [20])
                heights[id(v)] = max(ROW, hh + 6)
            elif kind == 'block':
                heights[id(v)] = self.measure(v)[1] + 8
            elif kind == 'wide':
                tx = self.texts.get(v.name, '')
                if v.short == 'Label' and tx:
                    lines = max(1, -(-textw(tx) // max(w - 24, 50)) + tx.count('\n'))
                    heights[id(v)] = lines * 16 + 8
                else:
                    heights[id(v)] = self.natural(v)[1] + 8
            else:
                heights[id(v)] = 0
            fixed += heights[id(v)]
        btn_h = (BTN_H + 12) if buttons else 0
        avail = h - top - 12 - btn_h - (y - y0 - top)
        big_h = max(60, (avail - fixed) // len(bigs)) if bigs else 0
        if measure:
            return top + fixed + len(bigs) * 100 + btn_h + 4
        seen_big = False
        for kind, v in rows:
            if kind == 'row':
                hh = heights[id(v)]
                x = x0 + 12
                anch_b = seen_big and bigs
                for i, k in enumerate(v):
                    if k is None:
                        x = fx
                        continue
                    if role(k) == 'check' and len([q for q in v if q is not None]) == 1 and i > 0:
                        nw, nh = self.natural(k)
                        self.box[k.name] = [x, y + (hh - 6 - nh) // 2, right - x, nh]
                        self.tabindex[k.name] = ti
                        ti += 1
                        continue
                    nw, nh = self.natural(k)
                    r = role(k)
                    vy = y + (hh - 6 - nh) // 2 if hh > nh else y
                    if i == 0 and r == 'label' and len(v) > 1:
                        self.box[k.name] = [x, vy, lw, nh]
                        x = fx
                    elif i == 0 and r == 'check' and len([q for q in v if q is not None]) == 1:
                        # a check box alone on its row takes the row (code may lengthen its text)
                        self.box[k.name] = [x, vy, right - x, nh]
                        x = right
                    elif i == 0 and r == 'check':
                        self.box[k.name] = [x, vy, min(nw, right - x), nh]
                        x = x + nw + 8
                    else:
                        rest = [q for q in v[i + 1:] if q is not None]
                        rest_w = sum(self.natural(q)[0] + 8 for q in rest)
                        stretch = r == 'field' and k.short not in ('NumericUpDown', 'NumericTextBox', 'PictureBox') \
                            and k.name not in self.h.get('size', {})
                        ww = (right - x - rest_w) if stretch else nw
                        if stretch and not rest:
                            ww = min(ww, self.h.get('max_field', 420))
                        self.box[k.name] = [x, vy, max(ww, 20), nh]
                        if stretch and not rest and ww == right - x:
                            self.anchor[k.name] = 'Top, Left, Right'
                        x = x + ww + 8
                    if anch_b:
                        self.anchor[k.name] = 'Bottom, Left'
                    self.tabindex[k.name] = ti
                    ti += 1
                y += hh
            elif kind == 'wide':
                hh = heights[id(v)]
                self.box[v.name] = [x0 + 12, y, right - x0 - 12, hh - 8]
                self.anchor[v.name] = 'Top, Left, Right'
                self.tabindex[v.name] = ti
                ti += 1
                y += hh
            elif kind == 'block':
                hh = heights[id(v)]
                self.box[v.name] = [x0 + 12, y, right - x0 - 12, hh - 8]
                self.anchor[v.name] = 'Top, Left, Right'
                self.tabindex[v.name] = ti
                ti += 1
                y += hh
            else:
                self.box[v.name] = [x0 + 12, y, right - x0 - 12, big_h]
                last = v is bigs[-1][1]
                self.anchor[v.name] = 'Top, Bottom, Left, Right' if last else 'Top, Left, Right'
                self.tabindex[v.name] = ti
                ti += 1
                y += big_h + 8
                seen_big = True
        # buttons, right-aligned on the bottom row
        bx = x0 + w - 12
        by = y0 + h - 12 - BTN_H
        for b in reversed(buttons):
            bw = self.natural(b)[0]
            bx -= bw
            self.box[b.name] = [bx, by, bw, BTN_H]
            self.anchor[b.name] = 'Bottom, Right'
            bx -= 8
        for b in buttons:
            self.tabindex[b.name] = ti
            ti += 1
        return y - y0 + btn_h


# ---------------------------------------------------------------------------------------------
# values

def full_type(t):
    short = {'AnchorStyles': 'System.Windows.Forms.AnchorStyles', 'DockStyle': 'System.Windows.Forms.DockStyle',
             'Size': 'System.Drawing.Size', 'Point': 'System.Drawing.Point', 'Image': 'System.Drawing.Image',
             'Font': 'System.Drawing.Font', 'Icon': 'System.Drawing.Icon', 'ContentAlignment': 'System.Drawing.ContentAlignment',
             'ImeMode': 'System.Windows.Forms.ImeMode', 'RightToLeft': 'System.Windows.Forms.RightToLeft',
             'Boolean': 'bool', 'Int32': 'int', 'String': 'string', 'Char': 'char'}
    t = t.replace('System.Boolean', 'bool').replace('System.Int32', 'int').replace('System.Char', 'char')
    return short.get(t, t)


# Full assembly names: with preserialized resources the reader resolves these with Type.GetType,
# and Mono does not find "System.Drawing.Size, System.Drawing" by the short name.
ASM_CORLIB = 'mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089'
ASM_DRAWING = 'System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a'
ASM_FORMS = 'System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089'


def resx_type(t):
    if t == 'bool':
        return 'System.Boolean, ' + ASM_CORLIB
    if t == 'int':
        return 'System.Int32, ' + ASM_CORLIB
    if t == 'char':
        return 'System.Char, ' + ASM_CORLIB
    if t.startswith('System.Drawing.'):
        return t + ', ' + ASM_DRAWING
    if t.startswith('System.Windows.Forms.'):
        return t + ', ' + ASM_FORMS
    return None


SKIP_TYPES = {'System.Drawing.Image', 'System.Drawing.Icon', 'System.Drawing.Font', 'System.Drawing.Bitmap',
              'System.Windows.Forms.ImageListStreamer', 'object', 'System.Windows.Forms.ListViewItem'}


def value_for(c, prop, t, L):
    """Value (as resx text) for key c.name + '.' + prop of cast type t, or None to leave it out."""
    n, s = c.name, c.short
    last = prop.split('.')[-1]
    sub = prop.split('.')[0] if '.' in prop else None     # wizardControl.HeaderPanel.X
    if t == 'string':
        if last in ('Text',) and sub is None:
            return L.texts.get(n, '')
        if last in ('Title', 'SubTitle', 'CaptionTitle', 'ButtonUpdateText', 'CaptionText', 'ToolTipText', 'ToolTip'):
            return L.extra.get(n, {}).get(last)
        return None
    if t in SKIP_TYPES:
        return None
    if last == 'Dock':
        if sub == 'HeaderPanel':
            return 'Top'
        if sub == 'TrailerPanel':
            return 'Bottom'
        return L.dock.get(n, 'None')
    if last == 'Anchor':
        if n in L.dock or sub:
            return 'Top, Left'
        return L.h.get('anchor', {}).get(n) or L.anchor.get(n, 'Top, Left')
    if last == 'Location':
        if sub == 'HeaderPanel':
            return '0, 0'
        if sub == 'TrailerPanel':
            b = L.box.get(n, [0, 0, 560, 400])
            return '0, %d' % (b[3] - WIZ_TRAILER)
        if n == '$this':
            return '0, 0'
        b = L.box.get(n)
        return '%d, %d' % (b[0], b[1]) if b else '0, 0'
    if last == 'Size' or last == 'ClientSize':
        if sub == 'HeaderPanel':
            b = L.box.get(n, [0, 0, 560, 400])
            return '%d, %d' % (b[2], WIZ_HEADER)
        if sub == 'TrailerPanel':
            b = L.box.get(n, [0, 0, 560, 400])
            return '%d, %d' % (b[2], WIZ_TRAILER)
        b = L.box.get(n)
        if b:
            return '%d, %d' % (b[2], b[3])
        if s == 'StatusBarPanel':
            return None
        return '%d, %d' % tuple(L.natural(c))
    if last == 'AutoScaleBaseSize':
        return AUTOSCALE_BASE
    if last in ('AutoScrollMargin', 'AutoScrollMinSize', 'MaximumSize', 'MinimumSize'):
        if last == 'MinimumSize' and n == '$this' and L.h.get('min_size'):
            return '%d, %d' % tuple(L.h['min_size'])
        return '0, 0'
    if last == 'ImageSize':
        return '16, 16'
    if last == 'ItemSize':
        return '0, 18'
    if last == 'ButtonSize':
        return '23, 22'
    if last == 'Padding':
        return '6, 3'
    if last == 'LinkArea':
        return '0, 100'
    if t == 'bool':
        v = L.h.get('bools', {}).get(n + '.' + prop)
        if v is not None:
            return v
        return {'Enabled': 'True', 'Visible': 'True', 'AutoScroll': 'False',
                'AutoSize': 'True' if s == 'TextBox' else 'False',
                'Multiline': 'True' if (s == 'TextBox' and L.multiline(c)) else 'False',
                'WordWrap': 'True', 'DropDownArrows': 'True', 'ShowToolTips': 'True',
                'HelpVisible': 'True', 'IntegralHeight': 'False' if s == 'ListBox' else 'True', 'LabelWrap': 'True',
                'ShowShortcut': 'True', 'ThousandsSeparator': 'False', 'WizardPagesVisible': 'False',
                'RightToLeftLayout': 'False', 'HorizontalScrollbar': 'False', 'ScrollAlwaysVisible': 'False',
                'Wrappable': 'True',
                }.get(last, 'False')
    if t == 'int':
        if last == 'TabIndex':
            return str(L.tabindex.get(n, 0))
        return {'ImageIndex': '-1', 'SelectedImageIndex': '-1', 'MaxLength': '32767', 'ItemHeight': '16',
                'MaxDropDownItems': '8', 'Indent': '19', 'MinSize': '25', 'MinExtra': '25', 'ColumnWidth': '0',
                'HorizontalExtent': '0', 'MinWidth': '10',
                'Width': str(L.h.get('widths', {}).get(n, 120 if s == 'ColumnHeader' else 100))}.get(last, '0')
    if t == 'char':
        return '*' if re.search(r'pass|pwd', n, re.I) else ''
    if t.endswith('.ContentAlignment'):
        if last == 'TextAlign':
            return 'MiddleCenter' if s == 'Button' else 'MiddleLeft'
        if last == 'CheckAlign':
            return 'MiddleLeft'
        return 'MiddleCenter'
    enum = t.split('.')[-1]
    return {'ImeMode': 'NoControl', 'RightToLeft': 'No', 'HorizontalAlignment': 'Left', 'FlatStyle': 'Standard',
            'ScrollBars': 'Vertical' if L.multiline(c) else 'None', 'Appearance': 'Normal', 'ListViewAlignment': 'Top',
            'FormStartPosition': L.h.get('start', 'CenterParent'), 'Shortcut': 'None', 'TabAlignment': 'Top',
            'TabAppearance': 'Normal', 'ToolBarAppearance': 'Flat', 'ToolBarTextAlign': 'Right',
            'LeftRightAlignment': 'Right', 'PictureBoxSizeMode': 'CenterImage'}.get(enum)


# ---------------------------------------------------------------------------------------------
# one form

def load_hints():
    p = os.path.join(HERE, 'hints.json')
    if not os.path.exists(p):
        return {}, {}
    d = json.load(open(p, encoding='utf-8'))
    return d.get('forms', {}), d.get('texts', {})


HINTS, GLOBAL_TEXTS = load_hints()


def build(cls, files):
    ctls, keys, order, _ = parse(cls, files)
    hints = HINTS.get(cls, {})
    root = ctls['$this']
    kind = 'wizard' if 'wizardControl' in ctls else ('control' if cls in ('DualListBox', 'eFieldCombo') else 'form')
    title = hints.get('title', sentence(words(cls.replace('frm', 'lbl').replace('wiz', 'lbl'))))
    L = Layout(ctls, hints, title)
    # texts first (sizes depend on them)
    for c in ctls.values():
        if 'Text' in c.props or c.name == '$this':
            L.texts[c.name] = L.text(c)
        for p in ('Title', 'SubTitle', 'CaptionTitle', 'ButtonUpdateText', 'CaptionText', 'ToolTipText', 'ToolTip'):
            if p in c.props:
                v = hints.get('text', {}).get(c.name + '.' + p)
                if v is None and p == 'CaptionTitle' and c.short == 'WizardPage':
                    v = hints.get('text', {}).get(c.name + '.Title')      # the wizard's tab text
                if v is None and p in ('Title', 'CaptionTitle'):
                    v = sentence(words(c.name)) if c.short == 'WizardPage' else title
                if v is None and p == 'SubTitle':
                    v = ''
                if v is None and p in ('ToolTipText', 'ToolTip'):
                    v = L.texts.get(c.name) or None
                if v is None and p == 'ButtonUpdateText':
                    v = 'Update'
                L.extra.setdefault(c.name, {})[p] = v
    # menus: & letters per menu
    for c in ctls.values():
        if c.subs and c.subs[0].short == 'MenuItem':
            mnemonics(c.subs, L.texts)
    client = hints.get('client') or ([600, 440] if kind == 'wizard' else [640, 480])
    w, h = client
    L.box['$this'] = [0, 0, w, h]
    L.lay(root, w, h)
    out = []
    for k in order:
        owner, _, prop = k.partition('.')
        if not prop:
            v = hints.get('text', {}).get(k, GLOBAL_TEXTS.get(k))
            if v is None:
                v = sentence(words(k))
            out.append((k, 'string', v))
            continue
        c = ctls[owner]
        t = full_type(keys[k])
        if re.match(r'Items\d*$', prop) and c.short in ('ComboBox', 'ListBox'):
            items = hints.get('items', {}).get(owner, [])
            i = int(prop[5:] or 0)
            v = items[i] if i < len(items) else 'Item %d' % (i + 1)
            t = 'string'
        elif t == 'string':
            v = value_for(c, prop, t, L)
        else:
            v = value_for(c, prop, t, L)
        if k in hints.get('values', {}):
            v = hints['values'][k]
        if k in GLOBAL_VALUES:
            v = GLOBAL_VALUES[k]
        if v is None:
            continue
        if k == '$this.ClientSize':
            v = '%d, %d' % (w, h)
        out.append((k, t, v))
    # every key the code unboxes must be in the table (a null would throw in InitializeComponent)
    have = set(k for k, _, _ in out)
    for k in order:
        t = full_type(keys[k])
        if '.' in k and t not in SKIP_TYPES and t != 'string' and k not in have:
            print('  check: %s: no value for %s (%s)' % (cls, k, t))
    return out, L, ctls


GLOBAL_VALUES = {}


def write_resx(path, entries):
    lines = ['<?xml version="1.0" encoding="utf-8"?>',
             '<!-- Generated by tools/resxgen/resxgen.py from the designer code; edit hints.json and re-run. -->',
             '<root>',
             '  <resheader name="resmimetype"><value>text/microsoft-resx</value></resheader>',
             '  <resheader name="version"><value>2.0</value></resheader>',
             '  <resheader name="reader"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>',
             '  <resheader name="writer"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>']
    for k, t, v in entries:
        if t == 'string':
            lines.append('  <data name="%s" xml:space="preserve"><value>%s</value></data>' % (escape(k, {'"': '&quot;'}), escape(v)))
        else:
            lines.append('  <data name="%s" type="%s"><value>%s</value></data>' % (escape(k, {'"': '&quot;'}), resx_type(t), escape(v)))
    lines.append('</root>')
    d = os.path.dirname(path)
    if not os.path.isdir(d):
        os.makedirs(d)
    with open(path, 'w', encoding='utf-8', newline='\n') as f:
        f.write('\n'.join(lines) + '\n')


# ---------------------------------------------------------------------------------------------
# the Messages table

MESSAGES_TSV = os.path.join(HERE, 'messages.tsv')
MESSAGES_RESX = 'IxveMex.eADMIT.Common/src/Resources/Messages.resx'
CODE_DIRS = ['IxveMex.eADMIT/src', 'IxveMex.eADMIT.Common/src', 'IxveMex.eADMIT.Editors_v3/src']


def read_messages():
    out = []
    for line in open(MESSAGES_TSV, encoding='utf-8'):
        line = line.rstrip('\n').rstrip('\r')
        if not line or line.startswith('#'):
            continue
        k, _, v = line.partition('\t')
        out.append((k, v.replace('\\r', '\r').replace('\\n', '\n')))
    return out


def built_files():
    """The .cs files the three projects compile."""
    files = []
    for d in CODE_DIRS:
        for root, _, fs in os.walk(os.path.join(ROOT, d)):
            files += [os.path.join(root, f) for f in fs if f.endswith('.cs')]
    return files


def _args(t, i):
    """Top-level arguments of the call whose '(' is at t[i]."""
    depth, cur, out, j, instr = 0, '', [], i, False
    while j < len(t):
        ch = t[j]
        if instr:
            cur += ch
            if ch == '\\':
                cur += t[j + 1]
                j += 2
                continue
            if ch == '"':
                instr = False
        elif ch == '"':
            instr = True
            cur += ch
        elif ch in '([{':
            depth += 1
            if depth > 1:
                cur += ch
        elif ch in ')]}':
            depth -= 1
            if depth == 0:
                out.append(cur.strip())
                return out
            cur += ch
        elif ch == ',' and depth == 1:
            out.append(cur.strip())
            cur = ''
        else:
            cur += ch
        j += 1
    return out


def message_constants():
    """Messages.NAME -> its value (public const string NAME = "value"; in Messages.cs)."""
    t = strip_comments(open(os.path.join(ROOT, CODE_DIRS[1], 'Messages.cs'), encoding='utf-8').read())
    return dict(re.findall(r'const\s+string\s+(\w+)\s*=\s*"([^"]*)"', t))


def file_category(t):
    """The category a file's `_className` holds: typeof(X).Name gives X, GetType().Name the
    first class the file declares (None when the file sets no _className)."""
    m = re.search(r'_className\s*=\s*typeof\s*\(\s*(\w+)\s*\)\s*\.\s*Name', t)
    if m:
        return m.group(1)
    if re.search(r'_className\s*=\s*(?:this\s*\.\s*)?GetType\s*\(\s*\)\s*\.\s*Name', t):
        c = re.search(r'\bclass\s+(\w+)', t)
        return c.group(1) if c else None
    return None


def check_messages(msgs):
    """Every Messages.GetString(cat, "id") or (cat, Messages.CONST) of the built code has a key,
    every Messages.CONST the code hands to its own wrapper (frmSearch.GetText) has one under the
    file's _className, and every String.Format over one gets a template with exactly as many {n}
    as it passes arguments."""
    have = dict(msgs)
    consts = message_constants()
    problems = []
    for f in built_files():
        if os.path.basename(f) == 'Messages.cs':
            continue
        t = strip_comments(open(f, encoding='utf-8', errors='replace').read())
        stem_ = os.path.basename(f).split('.')[0]
        cat = file_category(t)
        for m in re.finditer(r'\bMessages\s*\.\s*([A-Z][A-Z0-9_]+)\b', t):
            k = '%s.%s' % (cat or stem_, consts.get(m.group(1), '?'))
            if m.group(1) not in consts:
                problems.append('%s: Messages.%s is not a constant of Messages.cs' % (os.path.relpath(f, ROOT), m.group(1)))
            elif k not in have:
                problems.append('%s: no key "%s" (Messages.%s)' % (os.path.relpath(f, ROOT), k, m.group(1)))
        for m in re.finditer(r'Messages\s*\.\s*GetString\s*\(', t):
            a = _args(t, m.end() - 1)
            if len(a) != 2:
                continue
            cm = re.match(r'^Messages\s*\.\s*([A-Z][A-Z0-9_]+)$', a[1])
            if cm and cm.group(1) in consts and cat and a[0] in ('_className', 'this._className'):
                cands = [k for k in [cat + '.' + consts[cm.group(1)]] if k in have]
                if not cands:
                    continue    # reported above
                mid = consts[cm.group(1)]
            elif not re.match(r'^"[^"]*"$', a[1]):
                continue
            else:
                mid = a[1].strip('"')
                cands = [k for k in have if k == '.' + mid or k.endswith('.' + mid) and k[:-len(mid) - 1].count('.') == 0]
            if cm:
                pass
            elif re.match(r'^"[^"]*"$', a[0]):
                cands = [k for k in cands if k == a[0].strip('"') + '.' + mid]
            elif len(cands) > 1:
                narrowed = [k for k in cands if k.split('.')[0].lower() in (stem_.lower(), 'frmlogin', 'frmsecurity')]
                cands = narrowed or cands
            if not cands:
                problems.append('%s: no key for "%s"' % (os.path.relpath(f, ROOT), mid))
                continue
            before = t[max(0, m.start() - 200):m.start()]
            fm = re.search(r'Format\s*\(\s*(?:[\w.]*\.)?$', before)
            if not fm:
                continue
            fa = _args(t, t.index('(', m.start() - len(before) + fm.start()))
            n = len(fa) - 1
            if n == 1 and fa[1].replace(' ', '').startswith('newobject[]'):
                n = len(_args(t, t.index('{', t.index('new object', m.start()))))
            for k in cands:
                got = sorted(set(int(x) for x in re.findall(r'\{(\d+)', have[k])))
                if got != list(range(n)):
                    problems.append('%s: "%s" is formatted with %d argument(s), text has %s' % (os.path.relpath(f, ROOT), k, n, got))
    return problems


def write_messages():
    msgs = read_messages()
    write_resx(os.path.join(ROOT, MESSAGES_RESX), [(k, 'string', v) for k, v in msgs])
    print('Messages                     %4d keys -> %s' % (len(msgs), MESSAGES_RESX))
    for p in check_messages(msgs):
        print('  check: ' + p)


# ---------------------------------------------------------------------------------------------
# the property-grid tables: IxveMex.eADMIT.Common.Resources.<X> named by [GlobalizedObject("...")]
# GlobalizedObject reads, from the table of the class (or a GlobalizedProperty Table), the display
# name under the property name (or GlobalizedProperty Name), its description under name +
# "Description" and the category under the category key; UserListConverter reads name +
# "ListDescription". Names default to words of the property name, descriptions to the code's own
# Description attribute, categories to the words of the key; tables.tsv overrides any of them.

TABLES_TSV = os.path.join(HERE, 'tables.tsv')
TABLES_NS = 'IxveMex.eADMIT.Common.Resources.'
TABLES_DIR = 'IxveMex.eADMIT.Common/src/Resources/'


def _classes(text):
    """class name -> (base, header attributes, [(property, attributes)]) of one file."""
    out = {}
    text = re.sub(r'(?m)^[ \t]*#.*$', '', text)       # #region / #if lines
    for m in re.finditer(r'\bclass\s+(\w+)\s*(?::\s*([\w.]+))?[^{;]*\{', text):
        lead = re.search(r'((?:\[[^\]]*\]\s*)*)(?:(?:public|internal|protected|private|abstract|sealed|partial)\s+)*$', text[max(0, m.start() - 600):m.start()])
        depth, i, head, props = 1, m.end(), '', []
        while depth and i < len(text):
            ch = text[i]
            if ch == '"':                                   # skip string literals
                j = i + 1
                while j < len(text) and text[j] != '"':
                    j += 2 if text[j] == '\\' else 1
                if depth == 1:
                    head += text[i:j + 1]
                i = j + 1
                continue
            if ch == '{':
                if depth == 1:
                    pm = re.match(r'\s*((?:\[[^\]]*\]\s*)*)public\s+(?:(?:override|virtual|abstract|new)\s+)*[\w.\[\]]+\s+(\w+)\s*$', head)
                    if pm and 'static' not in head:
                        props.append((pm.group(2), pm.group(1)))
                    head = ''
                depth += 1
            elif ch == '}':
                depth -= 1
                if depth == 1:
                    head = ''
            elif depth == 1:
                head = '' if ch == ';' else head + ch
            i += 1
        out[m.group(1)] = ((m.group(2) or '').split('.')[-1], lead.group(1), props)
    return out


def _attr(attrs, names):
    m = re.search(r'(?<![\w.])(?:' + '|'.join(names) + r')(?:Attribute)?\s*\(\s*"((?:[^"\\]|\\.)*)"', attrs)
    return m.group(1) if m else None


def table_entries():
    """table -> [(key, text)] over the built code."""
    classes = {}
    for f in built_files():
        classes.update(_classes(strip_comments(open(f, encoding='utf-8', errors='replace').read())))
    over = {}
    if os.path.exists(TABLES_TSV):
        for line in open(TABLES_TSV, encoding='utf-8'):
            line = line.rstrip('\r\n')
            if line and not line.startswith('#'):
                t, k, v = line.split('\t', 2)
                over[(t, k)] = v
    tables = {}

    def chain(c):
        seen = set()
        while c in classes and c not in seen:
            seen.add(c)
            yield c
            c = classes[c][0]

    for cls in classes:
        table = next((_attr(classes[c][1], ['GlobalizedObject']) for c in chain(cls) if _attr(classes[c][1], ['GlobalizedObject'])), None)
        if not table or not table.startswith(TABLES_NS):
            continue
        for c in chain(cls):
            for name, attrs in classes[c][2]:
                key = _attr(attrs, ['GlobalizedProperty']) or name
                tm = re.search(r'\bTable\s*=\s*"([^"]+)"', attrs)
                t = tables.setdefault((tm.group(1) if tm else table)[len(TABLES_NS):], {})
                t.setdefault(key, sentence(words(key)))
                t.setdefault(key + 'Description', sentence(_attr(attrs, ['Description']) or words(key)).rstrip('.') + '.')
                cat = _attr(attrs, ['GlobalizedCategory', 'Category']) or 'Misc'
                t.setdefault(cat, sentence(words(cat[3:] if re.match(r'cat[A-Z]', cat) else cat)))
                if 'UserListConverter' in attrs:
                    t.setdefault(key + 'ListDescription', '(%s)' % sentence(words(key)))
    out = {}
    for t, kv in tables.items():
        for (ot, k), v in over.items():
            if ot == t:
                kv[k] = v
        out[t] = sorted(kv.items())
    return out


def write_tables():
    for t, entries in sorted(table_entries().items()):
        path = TABLES_DIR + t + '.resx'
        write_resx(os.path.join(ROOT, path), [(k, 'string', v) for k, v in entries])
        print('%-28s %4d keys -> %s' % (TABLES_NS + t, len(entries), path))


# ---------------------------------------------------------------------------------------------
# placeholder art: the embedded application icon and the entity icons read from disk

APP_ICON = 'IxveMex.eADMIT.Common/src/Resources/eADMIT Data Manager.ico'
ENTITY_ICON_DIR = 'IxveMex.eADMIT.Editors_v3/Graphics/Icons/Entities'
# CEntityIcons names (file name = icon key), each a flat colour square
ENTITY_ICONS = {'Unknown': (200, 200, 200), 'Reportable': (60, 160, 60), 'Notreportable': (150, 150, 150),
                'EntityDisabled': (220, 220, 220), 'Field': (70, 110, 200), 'Field_D': (170, 185, 220),
                'FieldK': (200, 160, 40), 'FieldPK': (200, 120, 40), 'FieldT': (60, 150, 170),
                'FieldT_D': (160, 200, 210), 'FieldR': (150, 80, 170), 'FieldR_D': (200, 170, 210)}


def ico_bytes(sizes, fill, border):
    """A BMP-based 32-bit .ico with one square image per size: fill colour inside a 1px border."""
    import struct
    images = []
    for n in sizes:
        px = bytearray()
        for y in range(n):          # bottom-up rows of BGRA
            for x in range(n):
                edge = x in (0, n - 1) or y in (0, n - 1)
                r, g, b = border if edge else fill
                px += bytes((b, g, r, 255))
        mask = bytes(((n + 31) // 32) * 4 * n)      # all opaque
        hdr = struct.pack('<IiiHHIIiiII', 40, n, n * 2, 1, 32, 0, len(px) + len(mask), 0, 0, 0, 0)
        images.append((n, hdr + bytes(px) + mask))
    out = struct.pack('<HHH', 0, 1, len(images))
    off = 6 + 16 * len(images)
    for n, data in images:
        out += struct.pack('<BBBBHHII', n % 256, n % 256, 0, 0, 1, 32, len(data), off)
        off += len(data)
    for n, data in images:
        out += data
    return out


def write_art():
    p = os.path.join(ROOT, APP_ICON)
    os.makedirs(os.path.dirname(p), exist_ok=True)
    open(p, 'wb').write(ico_bytes([16, 32], (245, 245, 245), (0, 110, 120)))
    d = os.path.join(ROOT, ENTITY_ICON_DIR)
    os.makedirs(d, exist_ok=True)
    for name, rgb in sorted(ENTITY_ICONS.items()):
        open(os.path.join(d, name + '.ico'), 'wb').write(ico_bytes([16], rgb, tuple(max(0, c - 60) for c in rgb)))
    print('art: %s, %d entity icons in %s' % (APP_ICON, len(ENTITY_ICONS), ENTITY_ICON_DIR))


# ---------------------------------------------------------------------------------------------
# Resources.props beside each csproj: every table with an explicit LogicalName, and the files the
# program reads from disk next to the exe

PROJECTS = {NS1: 'IxveMex.eADMIT', NSC: 'IxveMex.eADMIT.Common', NS3: 'IxveMex.eADMIT.Editors_v3'}
EXTRA = {
    'IxveMex.eADMIT.Common': [
        ('EmbeddedResource', MESSAGES_RESX, 'IxveMex.eADMIT.Common.Resources.Messages.resources'),
        ('EmbeddedResource', APP_ICON, 'IxveMex.eADMIT.Common.eADMIT Data Manager.ico'),
    ] + [('EmbeddedResource', TABLES_DIR + t + '.resx', TABLES_NS + t + '.resources')
         for t in ('CDatasource', 'CEntity', 'CField', 'CRole', 'CUser')] + [
        ('None', 'IxveMex.eADMIT.Common/Templates/*.xslt', 'Templates'),
        ('None', 'IxveMex.eADMIT.Common/Help/*.html', 'Help'),
    ],
    'IxveMex.eADMIT.Editors_v3': [
        ('EmbeddedResource', V3 + 'Resources/AgentActivityLogDT.xsd', 'IxveMex.eADMIT.Editors_v3.Resources.AgentActivityLogDT.xsd'),
        ('None', ENTITY_ICON_DIR + '/*.ico', 'Graphics/Icons/Entities'),
    ],
}


def write_props():
    for ns, proj in sorted(PROJECTS.items(), key=lambda x: x[1]):
        lines = ['<Project>',
                 '  <!-- Run-time resources. Generated by tools/resxgen/resxgen.py; the .resx tables beside the forms',
                 '       come from the same tool. Each table is embedded under the name its ResourceManager asks for. -->',
                 '  <ItemGroup>']
        for cls, fns, files, out in FORMS:
            if fns != ns:
                continue
            # eFieldCombo names its table by a literal that still says Editors_v1
            logical = 'IxveMex.eAdmit.Editors_v1.eFieldCombo.resources' if cls == 'eFieldCombo' else '%s.%s.resources' % (ns, cls)
            lines.append('    <EmbeddedResource Include="%s" LogicalName="%s" />' % (os.path.relpath(out, proj), logical))
        extra = EXTRA.get(proj, [])
        for kind, path, name in extra:
            if kind == 'EmbeddedResource':
                lines.append('    <EmbeddedResource Include="%s" LogicalName="%s" />' % (os.path.relpath(path, proj), name))
        lines.append('  </ItemGroup>')
        nones = [(path, name) for kind, path, name in extra if kind == 'None']
        if nones:
            lines.append('  <!-- read from disk next to the exe (copied on to the exe by the project reference) -->')
            lines.append('  <ItemGroup>')
            for path, folder in nones:
                lines.append('    <None Include="%s" CopyToOutputDirectory="PreserveNewest" Link="%s/%%(Filename)%%(Extension)" />'
                             % (os.path.relpath(path, proj), folder))
            lines.append('  </ItemGroup>')
        lines.append('</Project>')
        with open(os.path.join(ROOT, proj, 'Resources.props'), 'w', encoding='utf-8', newline='\n') as f:
            f.write('\n'.join(lines) + '\n')
        print('props: %s/Resources.props' % proj)


def main(argv):
    if '--messages' in argv:
        write_messages()
        return
    if '--art' in argv:
        write_art()
        return
    if '--tables' in argv:
        write_tables()
        return
    if '--props' in argv:
        write_props()
        return
    dump_only = '--dump' in argv
    names = [a for a in argv if not a.startswith('--')]
    if dump_only:
        for c in names:
            dump(c)
        return
    for cls, ns, files, out in FORMS:
        if names and cls not in names:
            continue
        if cls == 'eFieldCombo':
            entries = [('msgDataLoading', 'string', HINTS.get('eFieldCombo', {}).get('text', {}).get('msgDataLoading', 'Loading data...'))]
            ctls = {}
        else:
            entries, L, ctls = build(cls, files)
        write_resx(os.path.join(ROOT, out), entries)
        print('%-28s %4d keys -> %s' % (cls, len(entries), out))
    if not names:
        write_messages()
        write_tables()
        write_art()
        write_props()



# ---------------------------------------------------------------------------------------------
# dump

def dump(cls):
    spec = [f for f in FORMS if f[0] == cls][0]
    ctls, keys, order, _ = parse(cls, spec[2])

    def show(c, ind):
        print('  ' * ind + '%s : %s  %s%s' % (c.name, c.short, ' '.join(sorted(p for p in c.props if p in ('Dock', 'Location', 'Size', 'Text', 'ClientSize', 'Anchor'))),
                                            ('  code:' + str(c.code)) if getattr(c, 'code', None) else ''))
        for s in c.subs:
            print('  ' * ind + '  [sub] %s : %s %s' % (s.name, s.short, 'Text' in s.props and 'T' or ''))
            for s2 in s.subs:
                print('  ' * ind + '    [sub] %s : %s' % (s2.name, s2.short))
            for ch in s.children:
                show(ch, ind + 3)
        for ch in c.children:
            if ch in c.subs:
                continue
            show(ch, ind + 1)
    show(ctls['$this'], 0)
    rest = [c for c in ctls.values() if c.parent is None and c.name != '$this']
    print('-- unparented:', ' '.join('%s:%s' % (c.name, c.short) for c in rest))
    print('-- keys:', len(keys), 'value keys:', sum(1 for t in keys.values() if t not in ('string', 'object')))
    print('-- types:', sorted(set(keys.values())))


if __name__ == '__main__':
    main(sys.argv[1:])
