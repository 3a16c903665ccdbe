// The plan resources page and GetProviderTypes over HTTP, against the app as start.sh serves it.
import { test } from 'node:test';
import assert from 'node:assert/strict';

const base = process.env.BASE_URL || 'http://127.0.0.1:8080';
const page = async (path) => {
  const res = await fetch(base + path);
  assert.equal(res.status, 200);
  return res.text();
};
const roles = (html) => [...html.matchAll(/data-role="([^"]*)"/g)].map((m) => m[1]);
const qty = (html, id) => html.match(new RegExp(`data-resid="${id}"[^>]*value="([^"]*)"`))[1];
const count = (html, text) => html.split(text).length - 1;

test('a new plan shows a section per type and role in DisplayIndex order, with default quantities', async () => {
  const html = await page('/Plan/AddPlan');
  assert.deepEqual(roles(html), ['virtualization', 'msonline', 'exchangeserver', 'global', 'composite']);
  assert.equal(qty(html, 1), '5');
  assert.equal(qty(html, 7), '100');
  assert.equal(qty(html, 101), '0');
  assert.match(html, /id="global1" type="checkbox" checked/);
  assert.match(html, /<div id="global" class="panel-body panel-collapse collapse in "/);
  assert.match(html, /id="exchangeserver1" type="checkbox"  class/);
  assert.equal(count(html, '<sup>*</sup>'), 2);
  assert.equal(count(html, 'id="limitFlag"'), 1);
  assert.match(html, /id="compositehead"/);
  assert.match(html, /Composite resources/);
  assert.match(html, /data-url="\/Providers\/GetProviderTypes\?ProviderName=virtualization&amp;Platform=&amp;ConfiguredOnly=true"/);
  assert.doesNotMatch(html, /EditPlanChecks\(\);\s*<\/script>/);
});

test('a saved plan shows its quantities, sections, provider and components', async () => {
  const html = await page('/Plan/AddPlan/7');
  assert.equal(qty(html, 1), '25');
  assert.equal(qty(html, 2), '-1');
  assert.equal(qty(html, 5), '0');
  assert.equal(qty(html, 101), '2');
  assert.match(html, /id="exchangeserver1" type="checkbox" checked/);
  assert.match(html, /id="msonline1" type="checkbox"  class/);
  assert.match(html, /id="composite1" class="res-selected" type="checkbox" checked/);
  assert.match(html, /EditPlanChecks\(\);\s*<\/script>/);
  assert.match(html, /data-selvalue="kvm"[^>]*disabled="disabled"><\/select>/);
  assert.match(html, /<input class="form-control" disabled="disabled" id="fromplan_checkpointtype" name="checkpointtype" type="text" value="production" \/>/);

  const unsold = await page('/Plan/AddPlan/8');
  assert.match(unsold, /data-selvalue="hyperv"[^>]*;"><\/select>/);
  assert.match(unsold, /name="checkpointtype" type="text" value="standard" \/>/);
  assert.equal((await fetch(base + '/Plan/AddPlan/99')).status, 404);
});

test('the roles value limits the general resources', async () => {
  const exchange = await page('/Plan/AddPlan?roles=exchangeserver');
  assert.deepEqual(roles(exchange), ['exchangeserver', 'global', 'composite']);
  assert.doesNotMatch(exchange, /Bandwidth/);
  assert.match(exchange, /IP addresses/);

  const msonline = await page('/Plan/AddPlan?roles=msonline');
  assert.deepEqual(roles(msonline), ['msonline', 'composite']);

  const both = await page('/Plan/AddPlan?roles=exchangeserver,msonline');
  assert.deepEqual(roles(both), ['msonline', 'exchangeserver', 'global', 'composite']);
  assert.match(both, /Bandwidth/);
});

test('GetProviderTypes gives the provider types of a role by platform and configuration', async () => {
  const types = async (query) => (await fetch(`${base}/Providers/GetProviderTypes?${query}`)).json();
  assert.deepEqual(await types('ProviderName=virtualization&Platform=&ConfiguredOnly=true'),
    [{ Value: 'hyperv', Text: 'Hyper-V' }, { Value: 'kvm', Text: 'KVM' }]);
  assert.deepEqual((await types('ProviderName=virtualization&Platform=linux&ConfiguredOnly=false')).map((t) => t.Value), ['kvm', 'xen']);
  assert.deepEqual((await types('ProviderName=virtualization&Platform=linux&ConfiguredOnly=true')).map((t) => t.Value), ['kvm']);
  assert.deepEqual(await types('ProviderName=nosuchrole&Platform=&ConfiguredOnly=true'), []);
});
